/*
 * Exposes a BaseCommandBar as a toolbar definition, passing its bar id, caption, item count and
 * per-position item lookup straight to the base class's members.
 */
using ESRI.ArcGIS.SystemUI;

/// <summary>
/// ArcGIS Engine style Toolbar baseclass
/// 
/// </summary>
namespace ESRI.ArcGIS.ADF.BaseClasses
{
    public abstract class BaseToolbar : BaseCommandBar, IToolBarDef
    {
        public virtual string Name
        {
            get
            {
                return m_barID;
            }
        }

        public virtual string Caption
        {
            get
            {
                return m_barCaption;
            }
        }

        /// <summary>
        /// Forwards unchanged to BaseGetItemInfo, which fills itemDef for position pos.
        /// </summary>
        public void GetItemInfo(int pos, IItemDef itemDef)
        {
            BaseGetItemInfo(pos, itemDef);
        }

        public int ItemCount
        {
            get
            {
                return BaseItemCount;
            }
        }
    }
}
