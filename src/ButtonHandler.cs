/*
 * Forwards UI button events to CrossPlatformInputManager under the input name held in Name, and
 * runs a cooldown for attack buttons. The attack methods empty the button's Image fill and disable
 * the Button. Update then refills it each frame, at a rate chosen by the GameObject's name, and
 * re-enables the Button once it is full. Start must run before Fly, SpecialAttack or ThrowAttack,
 * because they play clips on the Animator of the object tagged "Player".
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class ButtonHandler : MonoBehaviour
    {

        GameObject _player;
        Animator anim;
        // This script should be attached to the button itself
        // The name of the input to fire
        public string Name;

        private void Start()
        {
            // If no object carries the "Player" tag, _player is null and the next line throws.
            _player = GameObject.FindGameObjectWithTag("Player");
            anim = _player.GetComponent<Animator>();
        }

        void OnEnable()
        {

        }

        public void SetDownState()
        {
            CrossPlatformInputManager.SetButtonDown(Name);
        }

        public void SetUpState()
        {
            CrossPlatformInputManager.SetButtonUp(Name);
        }

        public void SetAxisPositiveState()
        {
            CrossPlatformInputManager.SetAxisPositive(Name);
        }

        public void SetAxisNeutralState()
        {
            CrossPlatformInputManager.SetAxisZero(Name);
        }

        public void SetAxisNegativeState()
        {
            CrossPlatformInputManager.SetAxisNegative(Name);
        }

        public void Update()
        {
            // Rates are fill per second, so from empty SpecialAttack needs about 6.7 s, Laser 4 s
            // and Throw 2.5 s; a button with any other name never refills.
            if (this.GetComponent<Button>().gameObject.name == "SpecialAttack" && this.GetComponent<Image>().fillAmount < 1f)
            {
                this.GetComponent<Image>().fillAmount = this.GetComponent<Image>().fillAmount + (Time.deltaTime * 0.15f);
            }
            if (this.GetComponent<Button>().gameObject.name == "Laser" && this.GetComponent<Image>().fillAmount < 1f)
            {
                this.GetComponent<Image>().fillAmount = this.GetComponent<Image>().fillAmount + (Time.deltaTime * 0.25f);
            }
            if (this.GetComponent<Button>().gameObject.name == "Throw" && this.GetComponent<Image>().fillAmount < 1f)
            {
                this.GetComponent<Image>().fillAmount = this.GetComponent<Image>().fillAmount + (Time.deltaTime * 0.4f);
            }
            // Image clamps fillAmount to between 0 and 1, so a step that overshoots lands exactly
            // on 1 and this branch fires.
            if (this.GetComponent<Image>().fillAmount == 1)
            {
                this.GetComponent<Button>().interactable = true;
            }
        }
        public void Fly()
        {

            // Invoke finds StartFly by its name string after 0.2 s, so renaming that method breaks
            // this call.
            Invoke("StartFly", 0.2f);
        }
        void StartFly()
        {
            anim.Play("Fly");
        }
        public void SpecialAttack()
        {
            this.GetComponent<Image>().fillAmount = 0;
            this.GetComponent<Button>().interactable = false;
            anim.Play("SAttack");
        }
        /// <summary>
        /// Re-enables the Button after _time seconds once started with StartCoroutine.
        /// </summary>
        IEnumerator ActiveAgain(float _time)
        {
            yield return new WaitForSeconds(_time);
            GetComponent<Button>().interactable = true;
        }
        public void LaserAttack()
        {
            this.GetComponent<Image>().fillAmount = 0;
            this.GetComponent<Button>().interactable = false;
        }
        public void ThrowAttack()
        {
            this.GetComponent<Image>().fillAmount = 0;
            this.GetComponent<Button>().interactable = false;
            anim.Play("ThrowAttack");
        }
      
    }

}
