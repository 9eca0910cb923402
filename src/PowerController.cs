/*
 * Runs a power meter shown on powerSlider. When it reaches 100, it resets, starts a 0.3-second
 * super skill, sets PlayerController's hit values, spawns a shuriken particle and may play a
 * sound. Otherwise it drains by one point every 0.2 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerController : MonoBehaviour {
	public AudioClip shurikenSound;
	public ParticleSystem shurikenParticle;

	public static int currentPower;
	public Slider powerSlider;

	/// <summary>
	/// Drain countdown: one point goes every 0.2 s, so a full meter of 100 empties in about 20
	/// seconds.
	/// </summary>
	private float Timer;

	public static bool isSuperSkillActivated;
	private float superSkillTimer;

	// Use this for initialization
	void Start () {
		currentPower = 0;
		powerSlider.value = currentPower;
		Timer = 0.2f;

		isSuperSkillActivated = false;
		superSkillTimer = 0.3f;
	}
	
	// Update is called once per frame
	void Update () {
		if (isSuperSkillActivated) {
			//activate attackSpeed booster
			if (superSkillTimer > 0) {
				superSkillTimer -= 1 * Time.deltaTime;
			} else {
				isSuperSkillActivated = false;
				superSkillTimer = 0.3f;
			}
		}

		if (currentPower >= 100) {

			currentPower = 0;

			isSuperSkillActivated = true;

			PlayerController.doHitNumber = 5;
			PlayerController.hitTime = 0.3f;

			Instantiate(shurikenParticle, new Vector3(0, -0.5f, 0), transform.rotation);

			// The sound plays only when GameController.isSoundOn is 0.
			if (GameController.isSoundOn == 0) {
				AudioSource.PlayClipAtPoint(shurikenSound, transform.position);
			}
		}

		powerSlider.value = currentPower;

		if (Timer > 0) {
			Timer -= 1 * Time.deltaTime;
		} else {
			Timer = 0.2f;
			if (currentPower > 0) {
				currentPower--;
			}
		}
	}
}
