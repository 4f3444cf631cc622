/*
 * Drives each spawned bonus: it scatters to a random point and waits for a tap. The tap grants a
 * reward chosen by the clone's name and removes the bonus. The tap that brings the shared count to
 * 90 closes the backdrop and the newYear popup.
 */
using UnityEngine;

public class newYearBonus : MonoBehaviour
{
    tk2dUIItem Bonus;
    /// <summary>
    /// Static, so every bonus instance adds to one shared tally.
    /// </summary>
    static int Count = 0;
    void Start()
    {
    }


    void Update()
    {

    }
    
    void BonusTouch(tk2dUIItem item)
    {
        Count += 1;
        // Instantiate names each copy after its prefab plus "(Clone)", which is what these checks
        // match: a ruby gives 1 ruby, a gold gives 500 money, and a gold pin gives 1 gold pin.
        if (item.name == "BRUBY(Clone)")
        {
            MonoSingleton<RubyInfo>.inst.RubyMove(1, transform.position, MonoSingleton<RubyInfo>.inst.RubyObject.transform.position);
            MonoSingleton<RubyInfo>.inst.FastRubyChange(1);     
        }
        else if (item.name == "BGOLD(Clone)")
        {
            StartCoroutine(MonoSingleton<MoneyInfo>.inst.CoinMoving(1, transform.position, MonoSingleton<MoneyInfo>.inst.CoinObject.transform.position));
            MonoSingleton<MoneyInfo>.inst.MoneyChange(500);
        }
        else if (item.name == "BGOLDPIN(Clone)")
        {
            MonoSingleton<GoldPinInfo>.inst.GoldPinMove(1, transform.position, MonoSingleton<GoldPinInfo>.inst.GoldPinObject.transform.position);
            MonoSingleton<GoldPinInfo>.inst.FastGoldPinChange(1);
        }
        // Destroy is deferred, so the collider and renderer are turned off at once to block a
        // second tap in the same frame.
        item.GetComponent<Collider>().enabled = false;
        item.GetComponent<Renderer>().enabled = false;

        if (Count >= 90)
        {
            MonoSingleton<StoreManager>.inst.BackBoard.SetActive(false);
            MonoSingleton<newYear>.inst.gameObject.SetActive(false);
        }
        Destroy(gameObject);
    }

    void OnEnable()
    {
        Bonus = gameObject.GetComponent<tk2dUIItem>();
        Bonus.OnClickUIItem += BonusTouch;
        float RandomPoint = Random.Range(-10F, 10F);
        float RandomPointY = Random.Range(-15F, 15F);
        float time = Random.Range(1F, 2F);
        LTDescr move = LeanTween.move(gameObject, new Vector3(RandomPoint, RandomPointY, transform.position.z), time);
        move.setEase(LeanTweenType.easeOutExpo);
    }
    void Down()
    {
        LTDescr move = LeanTween.moveY(gameObject, transform.position.y - 0.5F, 0.2F);
        move.setEase(LeanTweenType.easeOutExpo);
    }

    void OnDisable()
    {
        // Pairs with the subscription in OnEnable, so a re-enabled object handles each tap once.
        Bonus.OnClickUIItem -= BonusTouch;
    }
}
