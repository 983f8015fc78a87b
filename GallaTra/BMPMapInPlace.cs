/*
 * Holds a waypoint record whose latitude and longitude serialize as XML attributes, and a
 * square-derived map marker that draws itself as a plus-shaped cross centred on its screen
 * position.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace GallaTra
{
    public class wpt
    {
        /// <summary>
        /// XmlSerializer writes lat and lon as attributes of the element, while name, sym and type
        /// become child elements.
        /// </summary>
        [XmlAttribute]
        public double lat { get; set; }
        [XmlAttribute]
        public double lon { get; set; }
        public string name { get; set; }      
        /// <summary>
        /// New waypoints get these symbol and type values unless a caller overrides them.
        /// </summary>
        public string sym { get; set; } = "Circle with X";
        public string type { get; set; } = "user";
    }

    /// <summary>
    /// Классы-наследники используются для отображения меток на карте
    /// </summary>
    public class GMapMarkerCross : GMapMarkerSquare     
    {        
        public GMapMarkerCross(PointLatLng p)
            : base(p)
        {            
        }

        /// <summary>
        /// Метка отображается в точке, где пользователь нажал стыке правой мыши.
        /// </summary>
        public override void OnRender(Graphics g)
        {
            // The horizontal stroke spans Size.Width centred on LocalPosition; a width of 10 at X
            // = 100 draws from 95 to 105.
            g.DrawLine(new Pen(fill),
                       new Point(LocalPosition.X - Size.Width/2,
                                 LocalPosition.Y),
                       new Point(LocalPosition.X + Size.Width/2,
                                 LocalPosition.Y));

            // The vertical stroke spans Size.Height the same way.
            g.DrawLine(new Pen(fill),
                       new Point(LocalPosition.X, LocalPosition.Y + Size.Height/2),
                       new Point(LocalPosition.X, LocalPosition.Y - Size.Height/2));
        }
    }
}
