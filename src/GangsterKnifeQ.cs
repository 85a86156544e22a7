/*
 * Gives the knife gangster its own fighting, searching and attack behaviour on top of GangsterQ.
 * It steers the navigation agent man toward a destination and switches RoleState between Fighting
 * and FindingPlayer as NearTarget changes. Each attack lands only by chance, and every attack
 * plays the knife animation.
 */
using UnityEngine;

public class GangsterKnifeQ : GangsterQ
{


    protected override void PlayFightingAi()
    {

        // With no current animation the whole method returns, including the range check and the
        // attack below.
        if (curAnim == null)
        {
            return;
        }

        bool moving = false;

        if (curAnim != null)
        {
            if (curAnim.StartsWith("run") || curAnim.StartsWith("walk"))
            {
                man.SetDestination(this.destination);

                // On arrival the timer is reset and a random animation is drawn from
                // walkRunStopShootAnimArrayList, so the next phase may be a pause rather than more
                // movement.
                if (Distance2Pos(this.transform.position, man.destination) <= REACHTARGETDISTANCE)
                {
                    man.Stop();
                    starTime = 0;
                    curAnim = (string)this.walkRunStopShootAnimArrayList[UnityEngine.Random.Range(0, this.walkRunStopShootAnimArrayList.Count)];
                    RandomDestination();
                }
                moving = true;
            }

        }

        if (!moving)
        {
            man.Stop();

            // A standing pause lasts a random 5.5 to 10.5 seconds, after which curAnim is cleared.
            if (starTime == 0)
            {
                starTime = Time.time;
                TIMELONG = UnityEngine.Random.Range(5.5f, 10.5f);
            }

            if (Time.time - starTime >= TIMELONG)
            {
                curAnim = null;
                starTime = 0;
            }
        }


        if (!NearTarget(towardPlayer))
        {
            Debug.Log(Distance2Pos(this.transform.position, towardPlayer.position));
            Debug.Log("NotNearPlayer");
            ChangeRoleState(RoleState.FindingPlayer);
        }
        else
        {
            if (TowardTarget(towardPlayer))
            {
                ShootGun();
            }
        }
    }


    protected override void PlayFindingPlayerAi()
    {

        if (curAnim == null)
        {
            return;
        }
        // Every 3 to 5 seconds the search counts one round, clears curAnim and picks a new random
        // destination.
        if (starTime == 0)
        {
            starTime = Time.time;
            TIMELONG = Random.Range(3f, 5f);
        }

        if (Time.time - starTime >= TIMELONG)
        {
            starTime = 0;
            findingPlayerCount++;
            curAnim = null;
            RandomDestination();
        }

        // For the first three rounds the gangster wanders, but only while CanSeeTarget is false.
        // After that, or once the player is seen, it heads straight for the player's position.
        if (findingPlayerCount < 3 && !CanSeeTarget(towardPlayer))
        {
            man.SetDestination(this.destination);

            if (Distance2Pos(this.transform.position, man.destination) <= REACHTARGETDISTANCE)
            {
                man.Stop();
                curAnim = null;
                RandomDestination();
            }
        }
        else
        {
            man.SetDestination(playerObj.position);
        }

        if (NearTarget(towardPlayer))
        {
            findingPlayerCount = 0;
            ChangeRoleState(RoleState.Fighting);
			RandomDestination();
        }
    }

    protected override void ShootGun()
    {
        // beginAttackTime is updated whether or not the hit lands, so a miss still uses up the
        // interval. For example, a hitPlayRandom of 0.25 lets about one attack in four deal
        // attackforce damage.
        if ((Time.time - beginAttackTime) >= attackTimeInterval)
        {

            if (UnityEngine.Random.value <= hitPlayRandom)
            {
                if (playerObj)
                {
                    playerObj.SendMessage("ApplyDamage", attackforce, SendMessageOptions.DontRequireReceiver);
                }
            }
            beginAttackTime = Time.time;
            SendMessage("KnifeShoot");
        }
    }

    public void KnifeShoot()
    {
        GetComponent<Animation>().Play("knife");
    }
}
