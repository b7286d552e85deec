/*
 * Wraps another achievement type so its progress has to be made within one run. Every action goes
 * to an inner T built over the same BasicAchievement, and on RUN_ENDED the inner one is reset
 * unless it has already finished.
 */
using System;

public class SingleRunAchievement<T> : SingleAchievement where T : SingleAchievement
{
    T innerAchievement;

    public SingleRunAchievement(BasicAchievement a)
        : base(a)
    {
        // CreateInstance picks T's constructor that matches these arguments and throws if T has
        // none.
        innerAchievement = Activator.CreateInstance(typeof(T), new object[] { a }) as T;
    }

    public SingleRunAchievement(BasicAchievement a, MissionActionType type)
        : base(a)
    {
        innerAchievement = Activator.CreateInstance(typeof(T), new object[] { a, type }) as T;
    }

    public override void CheckAchievement(MissionActionType actionType, int additionalData = 0, string additionalString = null)
    {
        // The action is passed on first, so a RUN_ENDED that itself completes the inner
        // achievement counts before the reset.
        innerAchievement.CheckAchievement(actionType, additionalData, additionalString);

        if (actionType == MissionActionType.RUN_ENDED)
        {
            if (!innerAchievement.IsFinished())
            {
                innerAchievement.Reset();
            }
        }
    }
   
}
