using UnityEngine;

/// <summary>
/// A soldier. EnemyState values: 1 walk, 2 shoot, 3 dead. The last one killed completes the mission.
/// </summary>
public class Enemies : MonoBehaviour
{
    public bool IsDead;

    public void Shoot()
    {
        GetComponent<Animator>().SetInteger("EnemyState", 2);
    }
    public void ResumeWalk()
    {
        GetComponent<Animator>().SetInteger("EnemyState", 1);
    }
    public void BulletHit()
    {
        // A dead soldier is not counted twice.
        if (IsDead)
        {
            return;
        }
        IsDead = true;
        GetComponent<Animator>().SetInteger("EnemyState", 3);
        levelManager.Instance.enemiesNum--;
        if (levelManager.Instance.enemiesNum == 0)
        {
            GUIManager.Instance.MissionComplete();
        }
    }
}
