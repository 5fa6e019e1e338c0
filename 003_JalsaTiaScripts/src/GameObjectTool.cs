/*
 * Extension helpers for UGUI objects. They cover reparenting with per-axis position overrides,
 * where NaN means "keep the value"; null-tolerant setters for activation, text and buttons; child
 * lookup by name or path; get-or-add components; recursive layer assignment with exclusions;
 * instantiating a copy under a parent; native sizing; and destroying children. BasePanel relies on
 * SetUILocation, SetActiveSelf, ApplyLayer and ApplyChildrenLayer.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 都用于UGUI
    /// </summary>
    public static class GameObjectTool
    {
        public static void SetUILocation(this RectTransform source, Transform parent, float x = float.NaN, float y = float.NaN)
        {
            // A null parent leaves the current parent in place. Passing false keeps local values
            // rather than world position.
            if (parent != null)
                source.SetParent(parent, false);

            Vector2 pos = source.anchoredPosition;
            // NaN, the default, keeps that axis. Example: (parent, 0, 0) sets both axes to 0,
            // moving the rect onto its anchor point.
            if (!float.IsNaN(x)) pos.x = x;
            if (!float.IsNaN(y)) pos.y = y;
            source.anchoredPosition = pos;
        }
        public static void SetLocation(this Transform source, Transform parent, float x = float.NaN, float y = float.NaN,
        float z = float.NaN)
        {
            // Unlike SetUILocation, the parent is applied even when null, which detaches the
            // object to the scene root.
            source.SetParent(parent, false);
            SetLocation(source, x, y, z);
        }
        public static void SetLocation(this Transform source, float x = float.NaN, float y = float.NaN,
            float z = float.NaN)
        {
            // Works on localPosition, including z, rather than on the anchored position.
            var pos = source.localPosition;
            if (!float.IsNaN(x)) pos.x = x;
            if (!float.IsNaN(y)) pos.y = y;
            if (!float.IsNaN(z)) pos.z = z;
            source.localPosition = pos;
        }
        /// <summary>
        ///
        /// </summary>
        /// <param name="go"></param>
        /// <param name="isVisible">SetActive(isVisible)</param>
        public static void SetActiveSelf(this GameObject go, bool isVisible)
        {
            if (go == null)
            {
                Debug.LogError("go == null");
                return;
            }
            if (isVisible)
            {
                // activeSelf is checked first, so SetActive is called only when the state really
                // changes.
                if (!go.activeSelf)
                    go.SetActive(true);
            }
            else
            {
                if (go.activeSelf)
                    go.SetActive(false);
            }
        }

        public static void SetText(this Text note, string content)
        {
            // A null Text is logged instead of throwing.
            if (note != null && note.gameObject != null)
            {
                note.text = content;
            }
            else
            {
                Logger.LogError("设置Text内容 的Text是null");
            }
        }
        /// <summary>
        /// 设置按钮的可点击状态
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="enable"></param>
        public static void SetButtonEnable(this Button btn, bool enable)
        {
            if (btn != null && btn.gameObject != null)
            {
                // Sets both the component's enabled flag and the selectable interactable flag to
                // the same value.
                btn.enabled = enable;
                btn.interactable = enable;
            }
        }

        /// <summary>
        /// 获取子 UI 对象。
        /// <remarks>不要再用 FindChild,那是UnityEngine里面的api,已经过时</remarks>
        /// </summary>
        /// <param name="ui_obj"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Transform FindChildTran(this GameObject uiObj, string name)
        {
            // Transform.Find accepts a slash-separated path relative to uiObj and returns null
            // when nothing matches.
            var child = uiObj.transform.Find(name);
            if (child != null)
            {
                return child;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns null when the child is missing or when it has no RectTransform.
        /// </summary>
        public static RectTransform FindChildRectTran(this GameObject uiObj, string name)
        {
            var child = uiObj.transform.Find(name);
            if (child != null)
            {
                return child.gameObject.GetComponent<RectTransform>();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取子 UI 对象。
        /// <remarks>不要再用 FindChild,那是UnityEngine里面的api,已经过时</remarks>
        /// </summary>
        /// <param name="ui_obj"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static GameObject FindChildObj(this GameObject uiObj, string name)
        {
            // Null-safe on uiObj, unlike FindChildTran and FindChildRectTran.
            if (null == uiObj) return null;
            Transform child = uiObj.transform.Find(name);
            if (null == child) return null;
            return child.gameObject;
        }

        /// <summary>
        /// GameObject.activeInHierarchy 是否正在激活状态
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsActiveInHierarchy(this GameObject obj)
        {
            if (obj == null) return false;
            return obj.activeInHierarchy;
        }
        /// <summary>
        /// 获取组件，没有则新建
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static T GetOrAddComponent<T>(this GameObject obj) where T : Component
        {
            T component = obj.GetComponent<T>();
            if (component == null)
            {
                component = obj.AddComponent<T>();
            }
            return component;
        }

        public static Component GetOrAddComponent(this GameObject obj, Type type)
        {
            Component component = obj.GetComponent(type);
            if (component == null)
            {
                component = obj.AddComponent(type);
            }
            return component;
        }
        /// <summary>
        /// 获取子 UI 脚本。
        /// <para>必须实现接口IUI_Window</para>
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ui_obj">Ui parent object.</param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static T GetChildUIScript<T>(this GameObject uiObj, string name)
        {
            if (uiObj != null)
            {
                // A null or empty name means the component is looked up on uiObj itself.
                Transform child = string.IsNullOrEmpty(name) ? uiObj.transform : uiObj.transform.Find(name);
                if (child != null)
                {
                    return child.gameObject.GetComponent<T>();
                }
            }
            else
            {
                Logger.LogError("GetChildUIScript uiObj==null name:" + name + " 你这里有问题啊。");
            }
            // default(T) is null for reference types; it is returned when the object or the child
            // is missing.
            return default(T);
        }
        /// <summary>
        /// 设置父对象并重置它的坐标为0
        /// </summary>
        /// <param name="parentObj"></param>
        public static void SetParentAndReset(this GameObject obj, GameObject parentObj)
        {
            if (obj != null)
            {
                // A null parent detaches the object to the scene root. Local position, scale and
                // rotation are then reset regardless of which branch ran.
                if (parentObj == null)
                {
                    obj.transform.parent = null;
                }
                else
                {
                    obj.transform.SetParent(parentObj.transform);
                }
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
            }
        }

        /// <summary>
        /// 设置当前层和所有递归子孩子层
        /// </summary>
        /// <param name="go"></param>
        public static void ApplyLayer(this GameObject goParent, int newLayer, int[] excludeLayers = null, string[] excludeName = null, bool traverse = true)
        {
            // The exclusions are tested against the object's own current layer and name before
            // anything changes. An excluded object returns without recursing, so its whole subtree
            // keeps its layers. Example: with excludeName {"FX"}, a child named FX and everything
            // under it are left untouched.
            if (goParent == null) return;
            string goName;
            if (excludeLayers != null)
            {
                for (int i = 0; i < excludeLayers.Length; i++)
                {
                    if (excludeLayers[i] == goParent.layer)
                    {
                        return;
                    }
                }
            }


            {

                goName = goParent.name;
                if (excludeName != null)
                {
                    for (int i = 0; i < excludeName.Length; i++)
                    {
                        if (excludeName[i] == goName)
                        {
                            return;
                        }
                    }
                }
                goParent.layer = newLayer;
                // With traverse false only this object changes. Otherwise the flag is passed down
                // so the whole subtree is visited.
                if (!traverse) return;
                Transform parentT = goParent.transform;
                {
                    int childCount = parentT.childCount;
                    for (int i = 0; i < childCount; i++)
                    {
                        ApplyLayer(parentT.GetChild(i).gameObject, newLayer, excludeLayers, excludeName, traverse);
                    }
                }

            }
        }
        /// <summary>
        /// 在父UI中添加一个子UI,获得预设的副本，在添加 动态UI,预设不动
        /// </summary>
        /// <param name="comTi"></param>
        /// <param name="comObj"></param>
        /// <returns></returns>
        public static GameObject ComAddChild(GameObject parent, GameObject go)
        {
            if (go == null) return null;
            if (parent == null)
            {
                return null;
            }
            // The prefab is instantiated, so only the copy is parented and the source stays as it
            // is. The reset lines below repeat what SetParentAndReset has already done.
            GameObject newGo = GameObject.Instantiate(go);
            newGo.SetParentAndReset(parent);
            newGo.transform.localPosition = Vector3.zero;
            newGo.transform.localScale = Vector3.one;
            newGo.transform.localRotation = Quaternion.identity;
            return newGo;
        }
        /// <summary>
        /// 设置当前层和所有递归子孩子层
        /// </summary>
        /// <param name="go"></param>
        public static void ApplyChildrenLayer(this GameObject goParent, int newLayer, int[] excludeLayers = null, string[] excludeName = null)
        {
            // The parent's own layer is left unchanged; each child's subtree is recursed fully,
            // with the same exclusion rules as ApplyLayer.
            if (goParent == null) return;
            Transform parentT = goParent.transform;
            int childCount = parentT.childCount;
            for (int i = 0; i < childCount; i++)
            {
                ApplyLayer(parentT.GetChild(i).gameObject, newLayer, excludeLayers, excludeName);
            }
        }

        /// <summary>
        /// 适配于预设时候能动态创建，赋值。一旦有对象生成就把原来的删除，达到了如赋值的作用
        /// </summary>
        /// <param name="goParent"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static GameObject AddChild(this GameObject goParent, GameObject item)
        {
            // A null goParent leaves the copy at the scene root, with its transform reset.
            if (item == null) return null;
            GameObject newGo = GameObject.Instantiate(item);
            newGo.SetParentAndReset(goParent);
            return newGo;
        }
        /// <summary>
        /// 设置图片的原始大小 Image
        /// </summary>
        public static void SetNativeSizeSelf(this Image image)
        {
            if (image == null)
            {
                Logger.LogError("SetNativeSizeSelf image==null");
                return;
            }
            // The object is deactivated while resizing and then reactivated, ending active even if
            // it started inactive.
            image.gameObject.SetActiveSelf(false);
            RectTransform rectTransform = image.GetComponent<RectTransform>();
            Texture2D t = image.sprite.texture;
            // The size comes from the sprite's rect in pixels, not from the texture, so an atlas
            // sprite gets its own size.
            Vector2 newSize = new Vector2(image.sprite.rect.width, image.sprite.rect.height);
            Logger.Log(string.Format("SetNativeSizeSelf size:{0}", newSize));
            rectTransform.sizeDelta = newSize;
            image.gameObject.SetActiveSelf(true);
        }

        /// <summary>
        /// 将父类下的子类全部Destory
        /// </summary>
        /// <param name="tra"></param>
        /// <param name="saveCount">子类中需要保存的个数</param>
        public static void DestoryAllChild(this Transform tra, int saveCount = 0)
        {
            if (tra == null)
            {
                Logger.LogError("DestoryAllChild Transform==null");
                return;
            }
            // The count is read once. Destroy is deferred to the end of the frame, so GetChild(i)
            // indices stay valid during the loop.
            int childCount = tra.childCount;
            if (childCount == 0)
            {
                return;
            }
            for (int i = 0; i < childCount; i++)
            {
                // The first saveCount children by index are kept. Example: with 5 children and
                // saveCount 2, children 2, 3 and 4 are destroyed.
                if (i >= saveCount)
                {
                    UnityEngine.Object.Destroy(tra.GetChild(i).gameObject);
                }
            }
        }
    }
}
