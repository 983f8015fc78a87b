/*
 * Defines a map marker that draws a bitmap anchored by its bottom-centre at the geographic point
 * and carries a key string. The marker owns the bitmap: replacing or disposing it releases the old
 * image. Binary serialization writes the tooltip text and bitmap alongside the base marker data.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

using GMap.NET;
using GMap.NET.WindowsForms;

namespace GallaTra
{    
    /// <summary>
    /// Метка, которая устанавливается по щелчку правой кнопки мыши
    /// </summary>
    public class GMapPlacemark : GMapMarker, ISerializable
    {
        private Bitmap placemarkBitmap;        

        /// <summary>
        /// Конструктор.
        /// </summary>        
        /// <param name="placemarkKey">Уникальный ключ: e.Button==MouseButtons.Left ? GMap.NET.GMarkerGeneric.Type.MarkerLeft : GMap.NET.GMarkerGeneric.Type.MarkerRight</param>
        public GMapPlacemark(PointLatLng p, 
                             Bitmap bitmap, 
                             string placemarkKey)
            : base(p)
        {        
            // The bitmap is assigned through the setter, so Size and Offset are derived from it
            // here.
            PlacemarkBitMap      = bitmap;
            PlacemarkKey         = placemarkKey;            
        }

        public string PlacemarkKey
        { 
            get;
            set;
        }
        
        private GMapPlacemark()
        {
        }

        /// <summary>
        /// Битовый образ метки
        /// </summary>
        public Bitmap PlacemarkBitMap 
        {
            set
            { 
                // The previous image is disposed on replacement, so a caller must not keep using a
                // bitmap it handed over.
                if (placemarkBitmap != null)
                {
                    placemarkBitmap.Dispose();
                }                
                             
                this.placemarkBitmap = value;                

                this.Size   = new Size(value.Width, value.Height );
                               
                // A 32×40 bitmap gives Offset (-16, -40), putting the point under the bitmap's
                // bottom middle.
                Offset = new Point(-this.Size.Width / 2, -this.Size.Height);
            }
        }

        /// <summary>
        /// Реализация прорисовки
        /// </summary>
        public override void OnRender(Graphics g)
        {            
            g.DrawImage(placemarkBitmap, this.LocalPosition.X, this.LocalPosition.Y, Size.Width, Size.Height);            
        }

        /// <summary>
        /// Высвобождение ресурсов
        /// </summary>
        public override void Dispose()
        {
            // Clearing the field makes a second Dispose call skip the bitmap.
            if(placemarkBitmap != null)
            {
                placemarkBitmap.Dispose();
                placemarkBitmap = null;
            }        
    
            base.Dispose();
        }

        #region ISerializable       

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // A null tooltip is stored as an empty string, so the "description" entry is always
            // written for the deserializing constructor.
            if(ToolTipText != null) info.AddValue("description", this.ToolTipText);
            else                    info.AddValue("description", string.Empty);

            info.AddValue("placeMarkBitmap", this.placemarkBitmap);

            base.GetObjectData(info, context);
        }

        protected GMapPlacemark(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Restoring the field directly bypasses the setter, so no disposal or Size and Offset
            // recalculation happens here.
            placemarkBitmap = (Bitmap)info.GetValue("placeMarkBitmap", (Bitmap)null);           

            ToolTipText = (string)info.GetValue("description", string.Empty);

        }
        #endregion

    }
}
