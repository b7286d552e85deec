/*
 * Counts collected items as store balances under ItemId, so each collision adds one unit and each
 * use takes one.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.Serialization.Formatters.Binary;
using Soomla.Store;

public class collectableItems : Item
{
  public void onPlayerCollision()
  {
      // The mission event fires before the balance is increased.
      TriggerMissionAchievementEvent();
      increaseAmmount();
      Debug.Log(Name + getAmmount());
  }
  public int getAmmount()
  {
      return StoreInventory.GetItemBalance(ItemId);
  }
 public void increaseAmmount()
  {
      StoreInventory.GiveItem(ItemId, 1);
  }
  public void decreaseAmmount()
  {
      StoreInventory.TakeItem(ItemId, 1);
  }
}
