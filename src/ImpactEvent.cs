/*
 * Handles a crash of the player car and its recovery. Triggervent, accepted only in GameStart,
 * switches the state to Dead, costs a life and marks the target car's ImpactEvent with the crash
 * point and size. FixedUpdate then starts Addforce, which launches the car and waits 2 s. If a
 * life remains, it respawns the car at the crash z with fresh AI traffic; if not, it shows the end
 * screen. The car and the game state are reached through static references.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ImpactEvent : MonoBehaviour
{
    public static ImpactEvent m_impactevent = null;
    public Transform point;
    public bool Isimpact = false;
    /// <summary>
    /// World position recorded at the moment of a crash; FixedUpdate measures the 30-unit drift
    /// from it, and the respawn reuses its z.
    /// </summary>
    public Vector3 _impactpos = new Vector3();
    public float __ttime = 0;

    public Animator animator;
    AnimatorStateInfo stateinfo;
    public bool isbig = true;

    static int a = 0;
    /// <summary>
    /// Raised when a launch begins and lowered only at the end of the respawn branch, so it stays
    /// true after the last life is lost.
    /// </summary>
    public static bool isCrashing = false;
    private void Awake()
    {
        m_impactevent = this;
    }
    void FixedUpdate()
    {
        // This starts a new coroutine on every physics step while Dead or GameRestart. Only the
        // first one after a crash acts, because Addforce clears Isimpact before its first yield and
        // later calls see false.
        if(GameState.m_currentState == GameState._currentState.Dead
            ||GameState.m_currentState== GameState._currentState.GameRestart)
        {
            StartCoroutine(Addforce(UIEvent.m_UIevent._TargetCar.GetComponent<ImpactEvent>().Isimpact));
            // Past 30 units from the crash point the car's z velocity is zeroed while x and y are
            // kept, ending its slide along the track.
            if (Vector3.Distance(UIEvent.m_UIevent._TargetCar.position, UIEvent.m_UIevent._TargetCar.GetComponent<ImpactEvent>()._impactpos) > 30f)
            {
                UIEvent.m_UIevent._TargetCar.rigidbody.velocity = new Vector3(UIEvent.m_UIevent._TargetCar.rigidbody.velocity.x, UIEvent.m_UIevent._TargetCar.rigidbody.velocity.y, 0);
            }
        }
    }
    /// <summary>
    /// The big case gives a 5 upward velocity change and moves on after one frame; the other gives
    /// 20 and waits until the car climbs to 5.
    /// </summary>
    IEnumerator Addforce(bool isImpact)
    {
        if (isImpact)
        {
            ImpactEvent.isCrashing = true;
            if (isbig)
            {
                UIEvent.m_UIevent._TargetCar.rigidbody.velocity = new Vector3(0, 0, 0);
                UIEvent.m_UIevent._TargetCar.rigidbody.useGravity = true;
                // The impulse is applied 3 units behind the car along its own forward axis, so the
                // off-centre push also pitches it.
                UIEvent.m_UIevent._TargetCar.rigidbody.AddForceAtPosition(Vector3.up * 5f, UIEvent.m_UIevent._TargetCar.position + UIEvent.m_UIevent._TargetCar.TransformDirection(Vector3.forward * -3), ForceMode.VelocityChange);
                UIEvent.m_UIevent._TargetCar.GetComponent<ImpactEvent>().Isimpact = false;
                yield return 1;
            }
            else
            {
                UIEvent.m_UIevent._TargetCar.rigidbody.velocity = new Vector3(0, 0, 0);
                UIEvent.m_UIevent._TargetCar.rigidbody.useGravity = true;
                UIEvent.m_UIevent._TargetCar.rigidbody.AddForceAtPosition(Vector3.up * 20f, UIEvent.m_UIevent._TargetCar.position + UIEvent.m_UIevent._TargetCar.TransformDirection(Vector3.forward * -3), ForceMode.VelocityChange);
                UIEvent.m_UIevent._TargetCar.GetComponent<ImpactEvent>().Isimpact = false;
                // Yields one frame at a time; the car must reach y = 5 for the sequence to
                // continue.
                while (UIEvent.m_UIevent._TargetCar.position.y < 5f)
                {
                    yield return 1;
                }
                // Pushes the car back down (-8) and forward (5) once it has risen to 5.
                UIEvent.m_UIevent._TargetCar.rigidbody.AddForce(Vector3.up * -8f + Vector3.forward * 5f, ForceMode.VelocityChange);
            }
            yield return new WaitForSeconds(2);
            // _CarLife was already decremented in Triggervent, so a value above zero here means
            // the car respawns.
            if (UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._CarLife > 0)
            {
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>().shadow.SetActive(false);
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>().AcrossACCReset();
                produceAICar.m_producedAICar.destroyAll();
                GameState.m_currentState = GameState._currentState.GameStart;
                produceAICar.m_producedAICar.newCars();
                UIHUD._UIHUD.hideMagNet();
                JoyEvent.m_joyevent.Reset();
                // Kinematic mode lets the position, rotation and model offset below be set without
                // the rigidbody acting on them; physics resumes one frame later.
                UIEvent.m_UIevent._TargetCar.GetComponent<Rigidbody>().isKinematic = true;
                UIEvent.m_UIevent._TargetCar.GetComponent<Rigidbody>().useGravity = false;
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._CarVelocity = 0;
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._IsControllable = false;
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>().a = 0;
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._AccTime = 0;
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._IsContinuousAcc = false;
                // Only the crash z is kept: a crash at z = 1234.5 respawns the car at (0, 0,
                // 1234.5) with zero rotation.
                UIEvent.m_UIevent._TargetCar.position = new Vector3(0, 0, UIEvent.m_UIevent._TargetCar.GetComponent<ImpactEvent>()._impactpos.z);
                UIEvent.m_UIevent._TargetCar.rotation = Quaternion.Euler(0, 0, 0);
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._CarModel.localPosition = new Vector3(0, 0, -8);
          
                yield return 1;
                UIEvent.m_UIevent._TargetCar.GetComponent<Rigidbody>().isKinematic = false;
                // Control stays locked, and isCrashing set, for 1.1 s after physics resumes.
                yield return new WaitForSeconds(1.1f);
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._IsControllable = true;
                ImpactEvent.isCrashing = false;
            }
            else
            {
                // Last life lost: after a further 1 s (3 s from the launch), the end screen is
                // shown and the car is frozen and left uncontrollable.
                yield return new WaitForSeconds(1);
                UIEvent.m_UIevent.overUI();
                UIEvent.m_UIevent._TargetCar.GetComponent<Rigidbody>().isKinematic = true;
                UIEvent.m_UIevent._TargetCar.GetComponent<Rigidbody>().useGravity = false;
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._CarVelocity = 0;
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._IsControllable = false;
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>().a = 0;
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._AccTime = 0;
                UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._IsContinuousAcc = false;
            }
        }
    }

    /// <summary>
    /// Runs only in GameStart, so hits that arrive after the state has moved to Dead are ignored
    /// until play resumes.
    /// </summary>
    public void Triggervent(bool isBig)
    {

        if (GameState.m_currentState == GameState._currentState.GameStart)
        {
            Handheld.Vibrate();
            GameState.m_currentState = GameState._currentState.Dead;
            UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>().N2O.SetActive(false);
            UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._sheild.SetActive(false);
            UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>().speedline.SetActive(false);
            produceProps.getInstance().isObstacle = false;
            UIHUD._UIHUD.hideBarAlert();
            // Random.Range with int arguments excludes the upper bound, so a gets 0 or 1.
            a = Random.Range(0,2);
            // Lives go down before the zero check, so the hit that takes the last life calls
            // UI_change at once.
            UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._CarLife--;
            UIHUD._UIHUD.refreshLifeIcon();
            if(UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._CarLife ==0)
            {
                UIEvent.m_UIevent.UI_change();
            }
            soundControl.getInstance().closedCarSpeedUpSound();
            soundControl.getInstance().closedCarWaitSound();
            soundControl.getInstance().playCarHurtSound();
            // These fields are written on the target car's ImpactEvent, not this instance;
            // Isimpact is set last, and FixedUpdate picks it up on the next physics step.
            UIEvent.m_UIevent._TargetCar.GetComponent<ImpactEvent>().isbig = isBig;
            UIEvent.m_UIevent._TargetCar.GetComponent<ImpactEvent>()._impactpos = UIEvent.m_UIevent._TargetCar.transform.position;
            UIEvent.m_UIevent._TargetCar.GetComponent<ImpactEvent>().Isimpact = true;
        }
    }
    private void Animationevent()
    {
  
    }
    public void resetDate()
    {
        _impactpos = Vector3.zero;
    }
}
