namespace GallaTra
{
    partial class SolvanexGMapControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolvanexGMapControl));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mobileSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.virtualSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beaconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setSpeakerLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPlacemarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.placeMarkImageGrid = new SignalTrack.ToolStripImageGridItem();
            this.showDistanceCalculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.placeMarkImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.mapToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.mapProviderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectMapProvidersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showPlacemarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDatabaseToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.placemarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPlacemarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPlacemarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePlacemarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearMapCacheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newESRIMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.normalCursorButton = new System.Windows.Forms.ToolStripButton();
            this.zoomInBtn = new System.Windows.Forms.ToolStripButton();
            this.zoomOutBtn = new System.Windows.Forms.ToolStripButton();
            this.panToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.siteMoveButton = new System.Windows.Forms.ToolStripButton();
            this.prevViewButton = new System.Windows.Forms.ToolStripButton();
            this.nextViewButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.displayDropDownMenuItem = new System.Windows.Forms.ToolStripDropDownButton();
            this.dmsTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.mgrsTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.cacheLoadedIndicator = new Galtebex.ZenmeLia.ToolStripMLActivityIndicator();
            this.zoomLevel = new System.Windows.Forms.ToolStripTextBox();
            this.captureButton = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipTimer = new System.Windows.Forms.Timer(this.components);
            this.gMapControl1 = new GMap.NET.WindowsForms.GMapControl();
            this.placeMarkContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.placemarkIconMenu = new SignalTrack.ToolStripImageGridItem();
            this.editPlacemarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePlacemarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.placeMarkContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.addNewSiteToolStripMenuItem,
            this.copyLocationToolStripMenuItem,
            this.setSpeakerLocationToolStripMenuItem,
            this.addPlacemarkToolStripMenuItem,
            this.showDistanceCalculatorToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(184, 158);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zoomInToolStripMenuItem.Image")));
            this.zoomInToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.zoomInToolStripMenuItem.Text = "Zoom In";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutToolStripMenuItem.Image")));
            this.zoomOutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom Out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // addNewSiteToolStripMenuItem
            // 
            this.addNewSiteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.siteToolStripMenuItem,
            this.mobileSiteToolStripMenuItem,
            this.virtualSiteToolStripMenuItem,
            this.beaconToolStripMenuItem,
            this.remoteSiteToolStripMenuItem});
            this.addNewSiteToolStripMenuItem.Name = "addNewSiteToolStripMenuItem";
            this.addNewSiteToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.addNewSiteToolStripMenuItem.Text = "Add New";
            // 
            // siteToolStripMenuItem
            // 
            this.siteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("siteToolStripMenuItem.Image")));
            this.siteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.siteToolStripMenuItem.Name = "siteToolStripMenuItem";
            this.siteToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.siteToolStripMenuItem.Text = "Fixed Site...";
            this.siteToolStripMenuItem.Click += new System.EventHandler(this.siteToolStripMenuItem_Click);
            // 
            // mobileSiteToolStripMenuItem
            // 
            this.mobileSiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mobileSiteToolStripMenuItem.Image")));
            this.mobileSiteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mobileSiteToolStripMenuItem.Name = "mobileSiteToolStripMenuItem";
            this.mobileSiteToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.mobileSiteToolStripMenuItem.Text = "Mobile Site...";
            this.mobileSiteToolStripMenuItem.Click += new System.EventHandler(this.mobileSiteToolStripMenuItem_Click);
            // 
            // virtualSiteToolStripMenuItem
            // 
            this.virtualSiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("virtualSiteToolStripMenuItem.Image")));
            this.virtualSiteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.virtualSiteToolStripMenuItem.Name = "virtualSiteToolStripMenuItem";
            this.virtualSiteToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.virtualSiteToolStripMenuItem.Text = "Virtual Site";
            this.virtualSiteToolStripMenuItem.Click += new System.EventHandler(this.virtualSiteToolStripMenuItem_Click);
            // 
            // beaconToolStripMenuItem
            // 
            this.beaconToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("beaconToolStripMenuItem.Image")));
            this.beaconToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.beaconToolStripMenuItem.Name = "beaconToolStripMenuItem";
            this.beaconToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.beaconToolStripMenuItem.Text = "Beacon";
            this.beaconToolStripMenuItem.Click += new System.EventHandler(this.beaconToolStripMenuItem_Click);
            // 
            // remoteSiteToolStripMenuItem
            // 
            this.remoteSiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("remoteSiteToolStripMenuItem.Image")));
            this.remoteSiteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.remoteSiteToolStripMenuItem.Name = "remoteSiteToolStripMenuItem";
            this.remoteSiteToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.remoteSiteToolStripMenuItem.Text = "Remote Site";
            this.remoteSiteToolStripMenuItem.Visible = false;
            this.remoteSiteToolStripMenuItem.Click += new System.EventHandler(this.remoteSiteToolStripMenuItem_Click);
            // 
            // copyLocationToolStripMenuItem
            // 
            this.copyLocationToolStripMenuItem.Name = "copyLocationToolStripMenuItem";
            this.copyLocationToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.copyLocationToolStripMenuItem.Text = "Copy Location";
            this.copyLocationToolStripMenuItem.Click += new System.EventHandler(this.copyLocationToolStripMenuItem_Click);
            // 
            // setSpeakerLocationToolStripMenuItem
            // 
            this.setSpeakerLocationToolStripMenuItem.Name = "setSpeakerLocationToolStripMenuItem";
            this.setSpeakerLocationToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.setSpeakerLocationToolStripMenuItem.Text = "Set Speaker Location";
            this.setSpeakerLocationToolStripMenuItem.Click += new System.EventHandler(this.setSpeakerLocationToolStripMenuItem_Click);
            // 
            // addPlacemarkToolStripMenuItem
            // 
            this.addPlacemarkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.placeMarkImageGrid});
            this.addPlacemarkToolStripMenuItem.Name = "addPlacemarkToolStripMenuItem";
            this.addPlacemarkToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.addPlacemarkToolStripMenuItem.Text = "Add Placemark";
            // 
            // placeMarkImageGrid
            // 
            this.placeMarkImageGrid.AutoSize = false;
            this.placeMarkImageGrid.BackColor = System.Drawing.Color.LightBlue;
            this.placeMarkImageGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.placeMarkImageGrid.ImageList = null;
            this.placeMarkImageGrid.Name = "placeMarkImageGrid";
            this.placeMarkImageGrid.Size = new System.Drawing.Size(120, 160);
            this.placeMarkImageGrid.Text = "placeMarkImageGrid";
            this.placeMarkImageGrid.TextString = null;
            this.placeMarkImageGrid.Click += new System.EventHandler(this.placeMarkImageGrid_Click);
            // 
            // showDistanceCalculatorToolStripMenuItem
            // 
            this.showDistanceCalculatorToolStripMenuItem.Name = "showDistanceCalculatorToolStripMenuItem";
            this.showDistanceCalculatorToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.showDistanceCalculatorToolStripMenuItem.Text = "Calculate Distance...";
            this.showDistanceCalculatorToolStripMenuItem.Click += new System.EventHandler(this.showDistanceCalculatorToolStripMenuItem_Click);
            // 
            // placeMarkImageList
            // 
            this.placeMarkImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("placeMarkImageList.ImageStream")));
            this.placeMarkImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.placeMarkImageList.Images.SetKeyName(0, "arrow.png");
            this.placeMarkImageList.Images.SetKeyName(1, "black_small.png");
            this.placeMarkImageList.Images.SetKeyName(2, "blue.png");
            this.placeMarkImageList.Images.SetKeyName(3, "blue_small.png");
            this.placeMarkImageList.Images.SetKeyName(4, "blue-dot.png");
            this.placeMarkImageList.Images.SetKeyName(5, "blue-pushpin.png");
            this.placeMarkImageList.Images.SetKeyName(6, "brown_small.png");
            this.placeMarkImageList.Images.SetKeyName(7, "go-big-green.png");
            this.placeMarkImageList.Images.SetKeyName(8, "green.png");
            this.placeMarkImageList.Images.SetKeyName(9, "green_small.png");
            this.placeMarkImageList.Images.SetKeyName(10, "green-dot.png");
            this.placeMarkImageList.Images.SetKeyName(11, "grn-pushpin.png");
            this.placeMarkImageList.Images.SetKeyName(12, "lightblue.png");
            this.placeMarkImageList.Images.SetKeyName(13, "ltblue-dot.png");
            this.placeMarkImageList.Images.SetKeyName(14, "ltblu-pushpin.png");
            this.placeMarkImageList.Images.SetKeyName(15, "orange.png");
            this.placeMarkImageList.Images.SetKeyName(16, "orange_small.png");
            this.placeMarkImageList.Images.SetKeyName(17, "orange-dot.png");
            this.placeMarkImageList.Images.SetKeyName(18, "pause-big-red.png");
            this.placeMarkImageList.Images.SetKeyName(19, "pink.png");
            this.placeMarkImageList.Images.SetKeyName(20, "pink-dot.png");
            this.placeMarkImageList.Images.SetKeyName(21, "pink-pushpin.png");
            this.placeMarkImageList.Images.SetKeyName(22, "purple.png");
            this.placeMarkImageList.Images.SetKeyName(23, "purple_small.png");
            this.placeMarkImageList.Images.SetKeyName(24, "purple-dot.png");
            this.placeMarkImageList.Images.SetKeyName(25, "purple-pushpin.png");
            this.placeMarkImageList.Images.SetKeyName(26, "red.png");
            this.placeMarkImageList.Images.SetKeyName(27, "red_small.png");
            this.placeMarkImageList.Images.SetKeyName(28, "red-dot.png");
            this.placeMarkImageList.Images.SetKeyName(29, "red-pushpin.png");
            this.placeMarkImageList.Images.SetKeyName(30, "stop-big-red.png");
            this.placeMarkImageList.Images.SetKeyName(31, "white_small.png");
            this.placeMarkImageList.Images.SetKeyName(32, "yellow.png");
            this.placeMarkImageList.Images.SetKeyName(33, "yellow_small.png");
            this.placeMarkImageList.Images.SetKeyName(34, "yellow-dot.png");
            this.placeMarkImageList.Images.SetKeyName(35, "ylw-pushpin.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mapToolStripDropDownButton,
            this.toolStripSeparator3,
            this.normalCursorButton,
            this.zoomInBtn,
            this.zoomOutBtn,
            this.panToolStripButton,
            this.siteMoveButton,
            this.prevViewButton,
            this.nextViewButton,
            this.toolStripSeparator2,
            this.displayDropDownMenuItem,
            this.dmsTextBox,
            this.mgrsTextBox,
            this.cacheLoadedIndicator,
            this.zoomLevel,
            this.captureButton});
            this.toolStrip1.Location = new System.Drawing.Point(11, 181);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(477, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // mapToolStripDropDownButton
            // 
            this.mapToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mapToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mapProviderToolStripMenuItem,
            this.selectMapProvidersToolStripMenuItem,
            this.showPlacemarksToolStripMenuItem,
            this.saveMapToolStripMenuItem,
            this.importMapToolStripMenuItem,
            this.exportDatabaseToFileToolStripMenuItem,
            this.placemarksToolStripMenuItem,
            this.clearMapCacheToolStripMenuItem,
            this.newESRIMapToolStripMenuItem,
            this.openMapToolStripMenuItem});
            this.mapToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("mapToolStripDropDownButton.Image")));
            this.mapToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mapToolStripDropDownButton.Name = "mapToolStripDropDownButton";
            this.mapToolStripDropDownButton.Size = new System.Drawing.Size(44, 22);
            this.mapToolStripDropDownButton.Text = "Map";
            this.mapToolStripDropDownButton.ToolTipText = "Map Menu";
            this.mapToolStripDropDownButton.DropDownOpening += new System.EventHandler(this.mapToolStripDropDownButton_DropDownOpening);
            // 
            // mapProviderToolStripMenuItem
            // 
            this.mapProviderToolStripMenuItem.Name = "mapProviderToolStripMenuItem";
            this.mapProviderToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.mapProviderToolStripMenuItem.Text = "Map Provider";
            this.mapProviderToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mapProviderToolStripMenuItem_DropDownItemClicked);
            // 
            // selectMapProvidersToolStripMenuItem
            // 
            this.selectMapProvidersToolStripMenuItem.Name = "selectMapProvidersToolStripMenuItem";
            this.selectMapProvidersToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.selectMapProvidersToolStripMenuItem.Text = "Select Map Providers...";
            this.selectMapProvidersToolStripMenuItem.Click += new System.EventHandler(this.selectMapProvidersToolStripMenuItem_Click);
            // 
            // showPlacemarksToolStripMenuItem
            // 
            this.showPlacemarksToolStripMenuItem.Name = "showPlacemarksToolStripMenuItem";
            this.showPlacemarksToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.showPlacemarksToolStripMenuItem.Text = "Show Placemarks";
            this.showPlacemarksToolStripMenuItem.Click += new System.EventHandler(this.showPlacemarksToolStripMenuItem_Click);
            // 
            // saveMapToolStripMenuItem
            // 
            this.saveMapToolStripMenuItem.Name = "saveMapToolStripMenuItem";
            this.saveMapToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.saveMapToolStripMenuItem.Text = "Export Map to File...";
            this.saveMapToolStripMenuItem.Click += new System.EventHandler(this.saveMapToolStripMenuItem_Click);
            // 
            // importMapToolStripMenuItem
            // 
            this.importMapToolStripMenuItem.Name = "importMapToolStripMenuItem";
            this.importMapToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.importMapToolStripMenuItem.Text = "Import Map File to Database...";
            this.importMapToolStripMenuItem.Click += new System.EventHandler(this.importMapToolStripMenuItem_Click);
            // 
            // exportDatabaseToFileToolStripMenuItem
            // 
            this.exportDatabaseToFileToolStripMenuItem.Name = "exportDatabaseToFileToolStripMenuItem";
            this.exportDatabaseToFileToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.exportDatabaseToFileToolStripMenuItem.Text = "Export Database to File...";
            this.exportDatabaseToFileToolStripMenuItem.Click += new System.EventHandler(this.exportDatabaseToFileToolStripMenuItem_Click);
            // 
            // placemarksToolStripMenuItem
            // 
            this.placemarksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportPlacemarksToolStripMenuItem,
            this.importPlacemarksToolStripMenuItem,
            this.deletePlacemarksToolStripMenuItem});
            this.placemarksToolStripMenuItem.Name = "placemarksToolStripMenuItem";
            this.placemarksToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.placemarksToolStripMenuItem.Text = "Placemarks";
            // 
            // exportPlacemarksToolStripMenuItem
            // 
            this.exportPlacemarksToolStripMenuItem.Name = "exportPlacemarksToolStripMenuItem";
            this.exportPlacemarksToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exportPlacemarksToolStripMenuItem.Text = "Export Placemarks...";
            this.exportPlacemarksToolStripMenuItem.Click += new System.EventHandler(this.exportPlacemarksToolStripMenuItem_Click);
            // 
            // importPlacemarksToolStripMenuItem
            // 
            this.importPlacemarksToolStripMenuItem.Name = "importPlacemarksToolStripMenuItem";
            this.importPlacemarksToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.importPlacemarksToolStripMenuItem.Text = "Import Placemarks";
            this.importPlacemarksToolStripMenuItem.Click += new System.EventHandler(this.importPlacemarksToolStripMenuItem_Click);
            // 
            // deletePlacemarksToolStripMenuItem
            // 
            this.deletePlacemarksToolStripMenuItem.Name = "deletePlacemarksToolStripMenuItem";
            this.deletePlacemarksToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deletePlacemarksToolStripMenuItem.Text = "Delete Placemarks";
            this.deletePlacemarksToolStripMenuItem.Click += new System.EventHandler(this.deletePlacemarksToolStripMenuItem_Click);
            // 
            // clearMapCacheToolStripMenuItem
            // 
            this.clearMapCacheToolStripMenuItem.Name = "clearMapCacheToolStripMenuItem";
            this.clearMapCacheToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.clearMapCacheToolStripMenuItem.Text = "Clear Map Cache...";
            this.clearMapCacheToolStripMenuItem.Click += new System.EventHandler(this.clearMapCacheToolStripMenuItem_Click);
            // 
            // newESRIMapToolStripMenuItem
            // 
            this.newESRIMapToolStripMenuItem.Name = "newESRIMapToolStripMenuItem";
            this.newESRIMapToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.newESRIMapToolStripMenuItem.Text = "New ESRI Map";
            this.newESRIMapToolStripMenuItem.Click += new System.EventHandler(this.newESRIMapToolStripMenuItem_Click);
            // 
            // openMapToolStripMenuItem
            // 
            this.openMapToolStripMenuItem.Name = "openMapToolStripMenuItem";
            this.openMapToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.openMapToolStripMenuItem.Text = "Open Map...";
            this.openMapToolStripMenuItem.Click += new System.EventHandler(this.openMapToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // normalCursorButton
            // 
            this.normalCursorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.normalCursorButton.Image = ((System.Drawing.Image)(resources.GetObject("normalCursorButton.Image")));
            this.normalCursorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.normalCursorButton.Name = "normalCursorButton";
            this.normalCursorButton.Size = new System.Drawing.Size(23, 22);
            this.normalCursorButton.Text = "normalCursorButton";
            this.normalCursorButton.ToolTipText = "Select";
            this.normalCursorButton.CheckedChanged += new System.EventHandler(this.normalCursorButton_CheckedChanged);
            this.normalCursorButton.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // zoomInBtn
            // 
            this.zoomInBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomInBtn.Image")));
            this.zoomInBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInBtn.Name = "zoomInBtn";
            this.zoomInBtn.Size = new System.Drawing.Size(23, 22);
            this.zoomInBtn.Text = "Zoom In";
            this.zoomInBtn.CheckedChanged += new System.EventHandler(this.zoomInBtn_CheckedChanged);
            this.zoomInBtn.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // zoomOutBtn
            // 
            this.zoomOutBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutBtn.Image")));
            this.zoomOutBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutBtn.Name = "zoomOutBtn";
            this.zoomOutBtn.Size = new System.Drawing.Size(23, 22);
            this.zoomOutBtn.Text = "Zoom Out";
            this.zoomOutBtn.CheckedChanged += new System.EventHandler(this.zoomOutBtn_CheckedChanged);
            this.zoomOutBtn.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // panToolStripButton
            // 
            this.panToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.panToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("panToolStripButton.Image")));
            this.panToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.panToolStripButton.Name = "panToolStripButton";
            this.panToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.panToolStripButton.Text = "toolStripButton1";
            this.panToolStripButton.ToolTipText = "Pan";
            this.panToolStripButton.CheckedChanged += new System.EventHandler(this.panToolStripButton_CheckedChanged);
            this.panToolStripButton.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // siteMoveButton
            // 
            this.siteMoveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.siteMoveButton.Image = ((System.Drawing.Image)(resources.GetObject("siteMoveButton.Image")));
            this.siteMoveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.siteMoveButton.Name = "siteMoveButton";
            this.siteMoveButton.Size = new System.Drawing.Size(23, 22);
            this.siteMoveButton.Text = "toolStripButton1";
            this.siteMoveButton.ToolTipText = "Site Move";
            this.siteMoveButton.CheckedChanged += new System.EventHandler(this.siteMoveButton_CheckedChanged);
            this.siteMoveButton.Click += new System.EventHandler(this.toolStripButton_Click);
            // 
            // prevViewButton
            // 
            this.prevViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.prevViewButton.Enabled = false;
            this.prevViewButton.Image = ((System.Drawing.Image)(resources.GetObject("prevViewButton.Image")));
            this.prevViewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prevViewButton.Name = "prevViewButton";
            this.prevViewButton.Size = new System.Drawing.Size(23, 22);
            this.prevViewButton.Text = "prevViewButton";
            this.prevViewButton.ToolTipText = "Previous View";
            this.prevViewButton.Click += new System.EventHandler(this.prevViewButton_Click);
            // 
            // nextViewButton
            // 
            this.nextViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextViewButton.Enabled = false;
            this.nextViewButton.Image = ((System.Drawing.Image)(resources.GetObject("nextViewButton.Image")));
            this.nextViewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextViewButton.Name = "nextViewButton";
            this.nextViewButton.Size = new System.Drawing.Size(23, 22);
            this.nextViewButton.Text = "nextViewButton";
            this.nextViewButton.ToolTipText = "Next View";
            this.nextViewButton.Click += new System.EventHandler(this.nextViewButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // displayDropDownMenuItem
            // 
            this.displayDropDownMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.displayDropDownMenuItem.DropDown = this.geoDisplayContextMenu;
            this.displayDropDownMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("displayDropDownMenuItem.Image")));
            this.displayDropDownMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.displayDropDownMenuItem.Name = "displayDropDownMenuItem";
            this.displayDropDownMenuItem.Size = new System.Drawing.Size(58, 22);
            this.displayDropDownMenuItem.Text = "Display";
            // 
            // dmsTextBox
            // 
            this.dmsTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.dmsTextBox.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dmsTextBox.Name = "dmsTextBox";
            this.dmsTextBox.ReadOnly = true;
            this.dmsTextBox.Size = new System.Drawing.Size(190, 25);
            // Mono lays a tool strip text box out at its preferred width, which is 0; the minimum
            // size keeps the designed width.
            this.dmsTextBox.TextBox.MinimumSize = new System.Drawing.Size(190, 25);
            this.dmsTextBox.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dmsTextBox.ToolTipText = "Latitude and Longitude";
            this.dmsTextBox.Visible = false;
            // 
            // mgrsTextBox
            // 
            this.mgrsTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.mgrsTextBox.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.mgrsTextBox.Name = "mgrsTextBox";
            this.mgrsTextBox.ReadOnly = true;
            this.mgrsTextBox.Size = new System.Drawing.Size(140, 25);
            this.mgrsTextBox.TextBox.MinimumSize = new System.Drawing.Size(140, 25);
            this.mgrsTextBox.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cacheLoadedIndicator
            // 
            this.cacheLoadedIndicator.BackColor = System.Drawing.SystemColors.Window;
            this.cacheLoadedIndicator.ColorList = ((System.Collections.Generic.List<System.Drawing.Color>)(resources.GetObject("cacheLoadedIndicator.ColorList")));
            this.cacheLoadedIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.cacheLoadedIndicator.IndicatorSize = 12;
            this.cacheLoadedIndicator.Level = 0;
            this.cacheLoadedIndicator.Name = "cacheLoadedIndicator";
            this.cacheLoadedIndicator.Size = new System.Drawing.Size(30, 22);
            this.cacheLoadedIndicator.ToolTipText = "Cache Load Complete";
            // 
            // zoomLevel
            // 
            this.zoomLevel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.zoomLevel.Name = "zoomLevel";
            this.zoomLevel.ReadOnly = true;
            this.zoomLevel.Size = new System.Drawing.Size(25, 25);
            this.zoomLevel.TextBox.MinimumSize = new System.Drawing.Size(25, 25);
            this.zoomLevel.ToolTipText = "Zoom Level";
            // 
            // captureButton
            // 
            this.captureButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.captureButton.Image = ((System.Drawing.Image)(resources.GetObject("captureButton.Image")));
            this.captureButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.captureButton.Name = "captureButton";
            this.captureButton.Size = new System.Drawing.Size(23, 22);
            this.captureButton.Text = "Capture";
            this.captureButton.ToolTipText = "Capture";
            this.captureButton.Visible = false;
            this.captureButton.Click += new System.EventHandler(this.captureButton_Click);
            // 
            // toolTipTimer
            // 
            this.toolTipTimer.Tick += new System.EventHandler(this.toolTipTimer_Tick);
            // 
            // gMapControl1
            // 
            this.gMapControl1.Bearing = 0F;
            this.gMapControl1.CanDragMap = true;
            this.gMapControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.gMapControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gMapControl1.EmptyTileColor = System.Drawing.Color.Navy;
            this.gMapControl1.GrayScaleMode = false;
            this.gMapControl1.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
            this.gMapControl1.LevelsKeepInMemmory = 5;
            this.gMapControl1.Location = new System.Drawing.Point(0, 0);
            this.gMapControl1.MarkersEnabled = true;
            this.gMapControl1.MaxZoom = 2;
            this.gMapControl1.MinZoom = 2;
            this.gMapControl1.MouseWheelZoomEnabled = true;
            this.gMapControl1.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
            this.gMapControl1.Name = "gMapControl1";
            this.gMapControl1.NegativeMode = false;
            this.gMapControl1.PolygonsEnabled = true;
            this.gMapControl1.RetryLoadTile = 0;
            this.gMapControl1.RoutesEnabled = true;
            this.gMapControl1.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this.gMapControl1.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            this.gMapControl1.ShowTileGridLines = false;
            this.gMapControl1.Size = new System.Drawing.Size(565, 387);
            this.gMapControl1.TabIndex = 1;
            this.gMapControl1.Zoom = 0D;
            this.gMapControl1.OnMarkerClick += new GMap.NET.WindowsForms.MarkerClick(this.gMapControl1_OnMarkerClick);
            this.gMapControl1.OnRouteEnter += new GMap.NET.WindowsForms.RouteEnter(this.gMapControl1_OnRouteEnter);
            this.gMapControl1.OnRouteLeave += new GMap.NET.WindowsForms.RouteLeave(this.gMapControl1_OnRouteLeave);
            this.gMapControl1.OnMarkerEnter += new GMap.NET.WindowsForms.MarkerEnter(this.gMapControl1_OnMarkerEnter);
            this.gMapControl1.OnMarkerLeave += new GMap.NET.WindowsForms.MarkerLeave(this.gMapControl1_OnMarkerLeave);
            this.gMapControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.gMapControl1_Paint);
            this.gMapControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gMapControl1_MouseDown);
            this.gMapControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gMapControl1_MouseMove);
            this.gMapControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gMapControl1_MouseUp);
            this.gMapControl1.Resize += new System.EventHandler(this.gMapControl1_Resize);
            // 
            // placeMarkContextMenuStrip
            // 
            this.placeMarkContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeIconToolStripMenuItem,
            this.editPlacemarkMenuItem,
            this.deletePlacemarkMenuItem});
            this.placeMarkContextMenuStrip.Name = "placeMarkContextMenuStrip";
            this.placeMarkContextMenuStrip.Size = new System.Drawing.Size(175, 70);
            // 
            // changeIconToolStripMenuItem
            // 
            this.changeIconToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.placemarkIconMenu});
            this.changeIconToolStripMenuItem.Name = "changeIconToolStripMenuItem";
            this.changeIconToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.changeIconToolStripMenuItem.Text = "Change Icon";
            // 
            // placemarkIconMenu
            // 
            this.placemarkIconMenu.AutoSize = false;
            this.placemarkIconMenu.BackColor = System.Drawing.Color.LightBlue;
            this.placemarkIconMenu.ImageList = null;
            this.placemarkIconMenu.Name = "placemarkIconMenu";
            this.placemarkIconMenu.Size = new System.Drawing.Size(96, 68);
            this.placemarkIconMenu.Text = "toolStripImageGridItem1";
            this.placemarkIconMenu.TextString = null;
            this.placemarkIconMenu.Click += new System.EventHandler(this.placemarkIconMenu_Click);
            // 
            // editPlacemarkMenuItem
            // 
            this.editPlacemarkMenuItem.Name = "editPlacemarkMenuItem";
            this.editPlacemarkMenuItem.Size = new System.Drawing.Size(174, 22);
            this.editPlacemarkMenuItem.Text = "Edit Placemark...";
            this.editPlacemarkMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.editPlacemarkMenuItem.Click += new System.EventHandler(this.editPlacemarkMenuItem_Click);
            // 
            // deletePlacemarkMenuItem
            // 
            this.deletePlacemarkMenuItem.Name = "deletePlacemarkMenuItem";
            this.deletePlacemarkMenuItem.Size = new System.Drawing.Size(174, 22);
            this.deletePlacemarkMenuItem.Text = "Delete Placemark...";
            this.deletePlacemarkMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.deletePlacemarkMenuItem.Click += new System.EventHandler(this.deletePlacemarkMenuItem_Click);
            // 
            // SolvanexGMapControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.gMapControl1);
            this.Name = "SolvanexGMapControl";
            this.Size = new System.Drawing.Size(565, 387);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.placeMarkContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GMap.NET.WindowsForms.GMapControl gMapControl1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton mapToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem newESRIMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton normalCursorButton;
        private System.Windows.Forms.ToolStripButton zoomInBtn;
        private System.Windows.Forms.ToolStripButton zoomOutBtn;
        private System.Windows.Forms.ToolStripButton siteMoveButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton displayDropDownMenuItem;
        private System.Windows.Forms.ToolStripTextBox dmsTextBox;
        private System.Windows.Forms.ToolStripTextBox mgrsTextBox;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer toolTipTimer;
        private System.Windows.Forms.ToolStripButton prevViewButton;
        private System.Windows.Forms.ToolStripButton nextViewButton;
        private Galtebex.ZenmeLia.ToolStripMLActivityIndicator cacheLoadedIndicator;
        private System.Windows.Forms.ToolStripMenuItem importMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton panToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem exportDatabaseToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectMapProvidersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mapProviderToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNewSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mobileSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem virtualSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beaconToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setSpeakerLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox zoomLevel;
        private System.Windows.Forms.ToolStripButton captureButton;
        private System.Windows.Forms.ToolStripMenuItem remoteSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addPlacemarkToolStripMenuItem;
        private SignalTrack.ToolStripImageGridItem placeMarkImageGrid;
        private System.Windows.Forms.ImageList placeMarkImageList;
        private System.Windows.Forms.ContextMenuStrip placeMarkContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem editPlacemarkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletePlacemarkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeIconToolStripMenuItem;
        private SignalTrack.ToolStripImageGridItem placemarkIconMenu;
        private System.Windows.Forms.ToolStripMenuItem showPlacemarksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem placemarksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportPlacemarksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importPlacemarksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletePlacemarksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearMapCacheToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showDistanceCalculatorToolStripMenuItem;
    }
}
