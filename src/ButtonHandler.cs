/*
 * Shows a touch button's state by changing the alpha of two images, Active and Pressed, and sends
 * presses to CrossPlatformInputManager as button or axis events under Name. Start uses the child
 * objects named "Active" and "Pressed" when no images are assigned, then sets the starting alphas.
 * Enable and Disable fade the images with coroutines. SetDownState stops those fades first. When
 * the button is disabled, down, positive and negative calls do nothing, but up and neutral always
 * get through.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class ButtonHandler : MonoBehaviour
    {
        /// <summary>
        /// Fade length in seconds for Enable and Disable.
        /// </summary>
        private const float fadeTime = 0.06f;
        [SerializeField]
        public string Name;

        [SerializeField]
        private Image Active;

        [SerializeField]
        private Image Pressed;

        [SerializeField]
        private bool isEnabled = true;

        public bool IsEnabled
        {
            get { return isEnabled; }
        }


        // Use this for initialization
        private void Start()
        {
            if (!Active)
            {
                Active = FindChildImage("Active");
            }
            if (!Pressed)
            {
                Pressed = FindChildImage("Pressed");
            }
            SetAlpha(Active, isEnabled ? 1f : 0f);
            // Pressed always starts hidden, whether the button is enabled or not.
            SetAlpha(Pressed, 0f);
        }

        public void Enable()
        {
            isEnabled = true;

            StartCoroutine(FadeAlpha(Active, 1f, fadeTime));
            StartCoroutine(FadeAlpha(Pressed, 0f, fadeTime));
        }

        public void Disable()
        {
            isEnabled = false;

			StartCoroutine(FadeAlpha(Active, 0f, fadeTime));
            StartCoroutine(FadeAlpha(Pressed, 0f, fadeTime));
        }

        public void SetPress(bool pressed)
        {
            SetAlpha(Pressed, pressed ? 1f : 0f);
        }

        private Image FindChildImage(string name)
        {
            Transform child = transform.FindChild(name);
            // Returns null if there is no child with that name.
            return child ? child.gameObject.GetComponent<Image>() : null;
        }

        private void SetAlpha(Image image, float alpha)
        {
            var tempColour = image.color;
            tempColour.a = alpha;
            image.color = tempColour;
        }

        IEnumerator FadeAlpha(Image image, float toAlpha, float time)
        {
            // A zero duration sets the alpha at once, with no frames of fading.
            if (Mathf.Approximately(time, 0f))
            {
                SetAlpha(image, toAlpha);
                yield break;
            }

            float fromAlpha = image.color.a;

            // cause the image's color to refresh
            image.color = new Color(1f, 1f, 1f, fromAlpha);
            yield return null;

            // fade the alpha over the required time
            float t = 0f;
            while (t < 1f)
            {
                image.color = new Color(1f, 1f, 1f, Mathf.Lerp(fromAlpha, toAlpha, t));
                yield return null;

                // Each frame moves t by its share of the duration: with 0.06 and 0.02-second
                // frames, t goes 0, 0.33, 0.67, then 1 and the loop ends.
                t += Time.deltaTime/time;
            }
            // set the endstate
            image.color = new Color(1f, 1f, 1f, toAlpha);
            yield return null;
        }

        public void SetDownState()
        {
            //Do nothing if interaction is not possible
            if (!isEnabled)
                return;
            // Stops any Enable or Disable fade still running, so it can't overwrite the alphas set
            // here.
            StopAllCoroutines();
            SetAlpha(Active, 1f);
            SetPress(true);

            CrossPlatformInputManager.SetButtonDown(Name);
        }


        public void SetUpState()
        {
            // Not checked against isEnabled, so a button disabled while held can still be
            // released.
            SetPress(false);
            CrossPlatformInputManager.SetButtonUp(Name);
        }


        public void SetAxisPositiveState()
        {
            if (!isEnabled)
                return;

            CrossPlatformInputManager.SetAxisPositive(Name);
        }


        public void SetAxisNeutralState()
        {
            // Not checked either, so the axis can always return to zero.
            CrossPlatformInputManager.SetAxisZero(Name);
        }


        public void SetAxisNegativeState()
        {
            if (!isEnabled)
                return;

            CrossPlatformInputManager.SetAxisNegative(Name);
        }
    }
}
