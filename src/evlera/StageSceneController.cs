/*
 * Holds the stage's dialogs and the ItemList object, whose children are the player's items.
 * ItemGetDialog builds a new item object under ItemList, tagged with its id, and shows the get
 * dialog; the other Show methods only activate their dialog. UserItems rebuilds its list from
 * ItemList's children on every read.
 */
using System.Collections.Generic;
using UnityEngine;

namespace evlera
{
    /// <summary>
    /// The stage scene's controller: holds the player's items and shows the stage dialogs.
    /// </summary>
    public class StageSceneController : BaseMonoBehaviour
    {
        /// <summary> 所持アイテムの親 </summary>
        public GameObject ItemList;

        [SerializeField] GameObject itemGetDialog;
        [SerializeField] GameObject gameOverDialog;
        [SerializeField] GameObject itemFullDialog;
        [SerializeField] GameObject keyLockDialog;

        /// <summary>
        /// The item objects now in ItemList.
        /// </summary>
        public List<GameObject> UserItems
        {
            get
            {
                // A fresh list on each read, so adding to or removing from it changes nothing in
                // ItemList; with no children it is empty.
                var items = new List<GameObject>();
                for (int i = 0; i < ItemList.transform.childCount; i++)
                {
                    items.Add(ItemList.transform.GetChild(i).gameObject);
                }
                return items;
            }
        }

        public void ItemGetDialog(int itemId)
        {
            var item = new GameObject("item", typeof(RectTransform));
            item.transform.SetParent(ItemList.transform, false);
            // Only the id is set on the new item here; no sprite or other visual is added.
            item.AddComponent<ItemPrefabController>().itemId = itemId;
            itemGetDialog.SetActive(true);
        }

        public void ShowGameOverDialog()
        {
            gameOverDialog.SetActive(true);
        }

        public void ShowItemFullDialog()
        {
            itemFullDialog.SetActive(true);
        }

        public void ShowKeyLock()
        {
            keyLockDialog.SetActive(true);
        }
    }
}
