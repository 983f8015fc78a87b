/*
 * Imports a COM interface by its GUID through IUnknown, with one method taking a UIDClass.
 */
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.ADF.BaseClasses
{
	[GuidAttribute("EAC93DBF-9E0F-4ad0-8106-3E32141C15AB"), ComImport, InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IApplicationRefreshBitmap_BaseCommand
	{
		void RefreshBitmap(UIDClass uid);
	}
}
