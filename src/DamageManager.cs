/*
 * Keeps a current health value against a maximum, plays a random hit clip and refreshes an
 * optional fill-image bar on each hit, then runs a death routine at zero. On death it either
 * spawns an effect and removes the object, or calls the die method of the first matching
 * controller.
 */
using UnityEngine.UI;
using UnityEngine;

public class DamageManager : MonoBehaviour {
	[Header("Optional")]
	public Image HealthBar;
	public AudioClip[] HitSound;
	public GameObject Effect;
	public EffectRotations UseRotationOf;
	[Header("Self Values")]
	public int HP = 100;
	public int hp;
	public bool CanDestroy;
	public enum EffectRotations{Effect,Self}

	void Awake () {
	}

	public void Start(){
		// Current health starts from HP, and hits reduce hp rather than HP.
		hp = HP;
        if (HealthBar)
        {
            HealthBar.fillAmount = hp / HP;
        }
	}

	void OnEnable(){
        if (HealthBar)
        {
            HealthBar.fillAmount = (float)hp / HP;
        }
    }

	public void ApplyDamage(int damage){
        // Once health is zero or below, further hits play no sound and do not call Dead again.
        if (hp <= 0)
        {
            return;
        }
        if (HitSound.Length > 0) {
			// The integer Random.Range excludes its upper bound, so any index from 0 to Length-1
			// can play.
			AudioSource.PlayClipAtPoint (HitSound [Random.Range (0, HitSound.Length)], transform.position);
		}
		hp -= damage;
		// Example: HP 100, hp 30 and damage 50 leave hp at -20, so Dead runs before the bar is set
		// from -20/100.
		if (hp <= 0) {
			Dead ();
		}
		if (HealthBar) {
			float per=hp;
			float cent = HP;
            HealthBar.fillAmount = per / cent;
		}

    }

	public void Dead(){
		if (Effect) {
			switch (UseRotationOf) {
			case EffectRotations.Effect:
				Instantiate (Effect, transform.position, Effect.transform.rotation);
				break;
			case EffectRotations.Self:
				Instantiate (Effect, transform.position, transform.rotation);
				break;
			}
			if (CanDestroy) {
				Destroy (gameObject);
			} else {
				gameObject.SetActive (false);
			}
            // A car only counts as a failure when an Effect is assigned.
            if (GetComponent<RCC_CarControllerV3>())
            {
                GameManager.instance.OnFailRate();
                FindObjectOfType<RCC_MobileButtons>().gameObject.SetActive(false);
            }
        }
        else if (GetComponent<EnemyShoot>() != null)
        {
            GetComponent<EnemyShoot>().Die();
        }
        else if (GetComponent<EnemyShootController>() != null)
        {
            GetComponent<EnemyShootController>().Die();
        }
        else if (GetComponent<RobotBikeController>() != null)
        {
            GetComponent<RobotBikeController>().Die();
        }
        else if (GetComponent<MyThirdPersonCharacter>() != null)
        {
            GetComponent<MyThirdPersonCharacter>().die();
        }else if(GetComponent<RCC_CarControllerV3 >() != null)
        {
            gameObject.SetActive(false);
        }
	}

}
