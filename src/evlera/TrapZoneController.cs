/*
 * Acts as a UI drop target: a dropped object with an ItemPrefabController gets this zone as its
 * parentTransform and isDrag cleared, unless a child named item already exists. The pointer enter
 * and exit handlers only log.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace evlera
{
    public class TrapZoneController : BaseMonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler
    {
        public void OnPointerEnter(PointerEventData pointerEventData)
        {
            Debug.Log("OnPointerEnter");
            if (pointerEventData.pointerDrag == null)
            {
                return;
            }
        }

        public void OnPointerExit(PointerEventData pointerEventData)
        {
            Debug.Log("OnPointerExit");
            if (pointerEventData.pointerDrag == null)
            {
                return;
            }
        }

        public void OnDrop(PointerEventData pointerEventData)
        {
            Debug.Log("OnDrop");
            // Find by a plain name checks direct children only, so one item named item blocks
            // further drops.
            if (this.transform.Find("item") != null)
            {
                return;
            }

            var item = pointerEventData.pointerDrag.GetComponent<ItemPrefabController>();
            if (item == null)
            {
                return;
            }

            // Only the item's fields are set; this handler does not move the item itself.
            item.parentTransform = this.transform;
            item.isDrag = false;
        }
    }
}
