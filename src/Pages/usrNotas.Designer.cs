namespace Zaltelin.Pages
{
    partial class usrNotas
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(usrNotas));
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement2 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement2 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.buttonInsertImage = new Telerik.WinControls.UI.CommandBarButton();
            this.buttonInsertHyperlink = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator5 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.toggleButtonBold = new Telerik.WinControls.UI.CommandBarToggleButton();
            this.toggleButtonItalic = new Telerik.WinControls.UI.CommandBarToggleButton();
            this.toggleButtonUnderline = new Telerik.WinControls.UI.CommandBarToggleButton();
            this.toggleButtonStrikethrough = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator6 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.toggleButtonAlignLeft = new Telerik.WinControls.UI.CommandBarToggleButton();
            this.toggleButtonAlignCenter = new Telerik.WinControls.UI.CommandBarToggleButton();
            this.toggleButtonAlignRight = new Telerik.WinControls.UI.CommandBarToggleButton();
            this.toggleButtonJustify = new Telerik.WinControls.UI.CommandBarToggleButton();
            this.commandBarSeparator7 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.toggleButtonBulletList = new Telerik.WinControls.UI.CommandBarToggleButton();
            this.toggleButtonNumberedList = new Telerik.WinControls.UI.CommandBarToggleButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.buttonForeColor = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator2 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.buttonOutdent = new Telerik.WinControls.UI.CommandBarButton();
            this.buttonIndent = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator3 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.buttonBackColor = new Telerik.WinControls.UI.CommandBarButton();
            this.buttonClearFormatting = new Telerik.WinControls.UI.CommandBarButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.RadGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNuevaNota = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditarNota = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEliminarNota = new System.Windows.Forms.ToolStripMenuItem();
            this.bntCancelar = new Telerik.WinControls.UI.RadButton();
            this.bntAceptar = new Telerik.WinControls.UI.RadButton();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.txtTitulo = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radRichTextEditor1 = new Telerik.WinControls.UI.RadRichTextEditor();
            this.crystalTheme1 = new Telerik.WinControls.Themes.CrystalTheme();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.commandBarStripElement3 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.materialTheme1 = new Telerik.WinControls.Themes.MaterialTheme();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridView1.MasterTemplate)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bntCancelar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntAceptar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRichTextEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // radCommandBar1
            // 
            this.radCommandBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radCommandBar1.AutoSize = false;
            this.radCommandBar1.Location = new System.Drawing.Point(26, 174);
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement2});
            this.radCommandBar1.Size = new System.Drawing.Size(591, 48);
            this.radCommandBar1.TabIndex = 1;
            this.radCommandBar1.ThemeName = "Crystal";
            // 
            // commandBarRowElement2
            // 
            this.commandBarRowElement2.AutoSize = false;
            this.commandBarRowElement2.Bounds = new System.Drawing.Rectangle(0, 0, 653, 30);
            this.commandBarRowElement2.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarRowElement2.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement2.Name = "commandBarRowElement2";
            this.commandBarRowElement2.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement2});
            this.commandBarRowElement2.Text = "";
            this.commandBarRowElement2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarRowElement2.UseCompatibleTextRendering = false;
            // 
            // commandBarStripElement2
            // 
            this.commandBarStripElement2.AutoSize = true;
            this.commandBarStripElement2.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.commandBarStripElement2.AutoToolTip = true;
            this.commandBarStripElement2.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.OuterInnerBorders;
            this.commandBarStripElement2.CustomFont = "None";
            this.commandBarStripElement2.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarStripElement2.DisplayName = "commandBarStripElement2";
            this.commandBarStripElement2.FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentPadding;
            this.commandBarStripElement2.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.buttonInsertImage,
            this.buttonInsertHyperlink,
            this.commandBarSeparator5,
            this.toggleButtonBold,
            this.toggleButtonItalic,
            this.toggleButtonUnderline,
            this.toggleButtonStrikethrough,
            this.commandBarSeparator6,
            this.toggleButtonAlignLeft,
            this.toggleButtonAlignCenter,
            this.toggleButtonAlignRight,
            this.toggleButtonJustify,
            this.commandBarSeparator7,
            this.toggleButtonBulletList,
            this.toggleButtonNumberedList,
            this.commandBarSeparator1,
            this.buttonForeColor,
            this.commandBarSeparator2,
            this.buttonOutdent,
            this.buttonIndent,
            this.commandBarSeparator3,
            this.buttonBackColor,
            this.buttonClearFormatting});
            this.commandBarStripElement2.Name = "commandBarStripElement2";
            // 
            // 
            // 
            this.commandBarStripElement2.OverflowButton.BorderBottomWidth = 0F;
            this.commandBarStripElement2.OverflowButton.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            this.commandBarStripElement2.OverflowButton.Enabled = false;
            this.commandBarStripElement2.OverflowButton.Image = null;
            this.commandBarStripElement2.OverflowButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.commandBarStripElement2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarStripElement2.UseCompatibleTextRendering = false;
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).BorderBottomWidth = 0F;
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).Image = null;
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).Enabled = false;
            ((Telerik.WinControls.UI.RadCommandBarOverflowButton)(this.commandBarStripElement2.GetChildAt(2))).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            // 
            // buttonInsertImage
            // 
            this.buttonInsertImage.DisplayName = "commandBarButton1";
            this.buttonInsertImage.Image = global::Zaltelin.Properties.Resources.picture16;
            this.buttonInsertImage.Name = "buttonInsertImage";
            this.buttonInsertImage.Text = "Insert Image";
            this.buttonInsertImage.Click += new System.EventHandler(this.buttonInsertImage_Click);
            // 
            // buttonInsertHyperlink
            // 
            this.buttonInsertHyperlink.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.buttonInsertHyperlink.DisplayName = "commandBarButton13";
            this.buttonInsertHyperlink.Image = global::Zaltelin.Properties.Resources.inserthyperlink16;
            this.buttonInsertHyperlink.Name = "buttonInsertHyperlink";
            this.buttonInsertHyperlink.Text = "Insert Hyperlink";
            this.buttonInsertHyperlink.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.buttonInsertHyperlink.UseCompatibleTextRendering = false;
            this.buttonInsertHyperlink.Click += new System.EventHandler(this.buttonInsertHyperlink_Click);
            // 
            // commandBarSeparator5
            // 
            this.commandBarSeparator5.AccessibleDescription = "commandBarSeparator5";
            this.commandBarSeparator5.AccessibleName = "commandBarSeparator5";
            this.commandBarSeparator5.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarSeparator5.DisplayName = "commandBarSeparator5";
            this.commandBarSeparator5.Name = "commandBarSeparator5";
            this.commandBarSeparator5.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarSeparator5.UseCompatibleTextRendering = false;
            this.commandBarSeparator5.VisibleInOverflowMenu = false;
            // 
            // toggleButtonBold
            // 
            this.toggleButtonBold.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonBold.DisplayName = "commandBarToggleButton1";
            this.toggleButtonBold.Image = global::Zaltelin.Properties.Resources.bold16;
            this.toggleButtonBold.Name = "toggleButtonBold";
            this.toggleButtonBold.Text = "Bold";
            this.toggleButtonBold.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonBold.UseCompatibleTextRendering = false;
            this.toggleButtonBold.Click += new System.EventHandler(this.toggleButtonBold_Click);
            // 
            // toggleButtonItalic
            // 
            this.toggleButtonItalic.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonItalic.DisplayName = "commandBarToggleButton2";
            this.toggleButtonItalic.Image = global::Zaltelin.Properties.Resources.italic16;
            this.toggleButtonItalic.Name = "toggleButtonItalic";
            this.toggleButtonItalic.Text = "Italic";
            this.toggleButtonItalic.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonItalic.UseCompatibleTextRendering = false;
            this.toggleButtonItalic.Click += new System.EventHandler(this.toggleButtonItalic_Click);
            // 
            // toggleButtonUnderline
            // 
            this.toggleButtonUnderline.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonUnderline.DisplayName = "commandBarToggleButton3";
            this.toggleButtonUnderline.Image = global::Zaltelin.Properties.Resources.underline16;
            this.toggleButtonUnderline.Name = "toggleButtonUnderline";
            this.toggleButtonUnderline.Text = "Underline";
            this.toggleButtonUnderline.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonUnderline.UseCompatibleTextRendering = false;
            this.toggleButtonUnderline.Click += new System.EventHandler(this.toggleButtonUnderline_Click);
            // 
            // toggleButtonStrikethrough
            // 
            this.toggleButtonStrikethrough.DisplayName = "commandBarButton1";
            this.toggleButtonStrikethrough.Image = global::Zaltelin.Properties.Resources.Strikethrough16;
            this.toggleButtonStrikethrough.Name = "toggleButtonStrikethrough";
            this.toggleButtonStrikethrough.Text = "commandBarButton1";
            this.toggleButtonStrikethrough.Click += new System.EventHandler(this.toggleButtonStrikethrough_Click);
            // 
            // commandBarSeparator6
            // 
            this.commandBarSeparator6.AccessibleDescription = "commandBarSeparator6";
            this.commandBarSeparator6.AccessibleName = "commandBarSeparator6";
            this.commandBarSeparator6.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarSeparator6.DisplayName = "commandBarSeparator6";
            this.commandBarSeparator6.Name = "commandBarSeparator6";
            this.commandBarSeparator6.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarSeparator6.UseCompatibleTextRendering = false;
            this.commandBarSeparator6.VisibleInOverflowMenu = false;
            // 
            // toggleButtonAlignLeft
            // 
            this.toggleButtonAlignLeft.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonAlignLeft.DisplayName = "commandBarToggleButton5";
            this.toggleButtonAlignLeft.Image = global::Zaltelin.Properties.Resources.alignleft16;
            this.toggleButtonAlignLeft.Name = "toggleButtonAlignLeft";
            this.toggleButtonAlignLeft.Text = "Left";
            this.toggleButtonAlignLeft.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonAlignLeft.UseCompatibleTextRendering = false;
            this.toggleButtonAlignLeft.Click += new System.EventHandler(this.toggleButtonAlignLeft_Click);
            // 
            // toggleButtonAlignCenter
            // 
            this.toggleButtonAlignCenter.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonAlignCenter.DisplayName = "commandBarToggleButton6";
            this.toggleButtonAlignCenter.Image = global::Zaltelin.Properties.Resources.aligncenter16;
            this.toggleButtonAlignCenter.Name = "toggleButtonAlignCenter";
            this.toggleButtonAlignCenter.Text = "Center";
            this.toggleButtonAlignCenter.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonAlignCenter.UseCompatibleTextRendering = false;
            this.toggleButtonAlignCenter.Click += new System.EventHandler(this.toggleButtonAlignCenter_Click);
            // 
            // toggleButtonAlignRight
            // 
            this.toggleButtonAlignRight.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonAlignRight.DisplayName = "commandBarToggleButton7";
            this.toggleButtonAlignRight.Image = global::Zaltelin.Properties.Resources.alignright16;
            this.toggleButtonAlignRight.Name = "toggleButtonAlignRight";
            this.toggleButtonAlignRight.Text = "Right";
            this.toggleButtonAlignRight.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonAlignRight.UseCompatibleTextRendering = false;
            this.toggleButtonAlignRight.Click += new System.EventHandler(this.toggleButtonAlignRight_Click);
            // 
            // toggleButtonJustify
            // 
            this.toggleButtonJustify.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonJustify.DisplayName = "commandBarToggleButton8";
            this.toggleButtonJustify.Image = global::Zaltelin.Properties.Resources.alignjustify16;
            this.toggleButtonJustify.Name = "toggleButtonJustify";
            this.toggleButtonJustify.Text = "Justify";
            this.toggleButtonJustify.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonJustify.UseCompatibleTextRendering = false;
            this.toggleButtonJustify.Click += new System.EventHandler(this.toggleButtonJustify_Click);
            // 
            // commandBarSeparator7
            // 
            this.commandBarSeparator7.AccessibleDescription = "commandBarSeparator7";
            this.commandBarSeparator7.AccessibleName = "commandBarSeparator7";
            this.commandBarSeparator7.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarSeparator7.DisplayName = "commandBarSeparator7";
            this.commandBarSeparator7.Name = "commandBarSeparator7";
            this.commandBarSeparator7.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.commandBarSeparator7.UseCompatibleTextRendering = false;
            this.commandBarSeparator7.VisibleInOverflowMenu = false;
            // 
            // toggleButtonBulletList
            // 
            this.toggleButtonBulletList.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonBulletList.DisplayName = "commandBarToggleButton9";
            this.toggleButtonBulletList.Image = global::Zaltelin.Properties.Resources.list_bullets16;
            this.toggleButtonBulletList.Name = "toggleButtonBulletList";
            this.toggleButtonBulletList.Text = "Bullet list";
            this.toggleButtonBulletList.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonBulletList.UseCompatibleTextRendering = false;
            this.toggleButtonBulletList.Click += new System.EventHandler(this.toggleButtonBulletList_Click);
            // 
            // toggleButtonNumberedList
            // 
            this.toggleButtonNumberedList.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonNumberedList.DisplayName = "commandBarToggleButton10";
            this.toggleButtonNumberedList.Image = global::Zaltelin.Properties.Resources.list_numbered16;
            this.toggleButtonNumberedList.Name = "toggleButtonNumberedList";
            this.toggleButtonNumberedList.Text = "Numbered list";
            this.toggleButtonNumberedList.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.toggleButtonNumberedList.UseCompatibleTextRendering = false;
            this.toggleButtonNumberedList.Click += new System.EventHandler(this.toggleButtonNumberedList_Click);
            // 
            // commandBarSeparator1
            // 
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // 
            // buttonForeColor
            // 
            this.buttonForeColor.DisplayName = "commandBarButton1";
            this.buttonForeColor.Image = global::Zaltelin.Properties.Resources.fontcolor16;
            this.buttonForeColor.Name = "buttonForeColor";
            this.buttonForeColor.Text = "commandBarButton1";
            this.buttonForeColor.Click += new System.EventHandler(this.buttonForeColor_Click);
            // 
            // commandBarSeparator2
            // 
            this.commandBarSeparator2.DisplayName = "commandBarSeparator2";
            this.commandBarSeparator2.Name = "commandBarSeparator2";
            this.commandBarSeparator2.VisibleInOverflowMenu = false;
            // 
            // buttonOutdent
            // 
            this.buttonOutdent.DisplayName = "commandBarButton1";
            this.buttonOutdent.Image = global::Zaltelin.Properties.Resources.outdent16;
            this.buttonOutdent.Name = "buttonOutdent";
            this.buttonOutdent.Text = "commandBarButton1";
            this.buttonOutdent.Click += new System.EventHandler(this.buttonOutdent_Click);
            // 
            // buttonIndent
            // 
            this.buttonIndent.DisplayName = "commandBarButton2";
            this.buttonIndent.Image = global::Zaltelin.Properties.Resources.indent16;
            this.buttonIndent.Name = "buttonIndent";
            this.buttonIndent.Text = "commandBarButton2";
            this.buttonIndent.Click += new System.EventHandler(this.buttonIndent_Click);
            // 
            // commandBarSeparator3
            // 
            this.commandBarSeparator3.DisplayName = "commandBarSeparator3";
            this.commandBarSeparator3.Name = "commandBarSeparator3";
            this.commandBarSeparator3.VisibleInOverflowMenu = false;
            // 
            // buttonBackColor
            // 
            this.buttonBackColor.DisplayName = "commandBarButton1";
            this.buttonBackColor.Image = global::Zaltelin.Properties.Resources.highlight16;
            this.buttonBackColor.Name = "buttonBackColor";
            this.buttonBackColor.Text = "commandBarButton1";
            this.buttonBackColor.Click += new System.EventHandler(this.buttonBackColor_Click);
            // 
            // buttonClearFormatting
            // 
            this.buttonClearFormatting.DisplayName = "commandBarButton2";
            this.buttonClearFormatting.Image = global::Zaltelin.Properties.Resources.ClearFormatting16;
            this.buttonClearFormatting.Name = "buttonClearFormatting";
            this.buttonClearFormatting.Text = "commandBarButton2";
            this.buttonClearFormatting.Click += new System.EventHandler(this.buttonClearFormatting_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.RadGridView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer1.Panel2.Controls.Add(this.bntCancelar);
            this.splitContainer1.Panel2.Controls.Add(this.bntAceptar);
            this.splitContainer1.Panel2.Controls.Add(this.radLabel12);
            this.splitContainer1.Panel2.Controls.Add(this.radLabel3);
            this.splitContainer1.Panel2.Controls.Add(this.txtTitulo);
            this.splitContainer1.Panel2.Controls.Add(this.radLabel2);
            this.splitContainer1.Panel2.Controls.Add(this.radLabel1);
            this.splitContainer1.Panel2.Controls.Add(this.radRichTextEditor1);
            this.splitContainer1.Panel2.Controls.Add(this.radCommandBar1);
            this.splitContainer1.Size = new System.Drawing.Size(1043, 755);
            this.splitContainer1.SplitterDistance = 347;
            this.splitContainer1.TabIndex = 2;
            // 
            // RadGridView1
            // 
            this.RadGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.RadGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadGridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.RadGridView1.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.RadGridView1.MasterTemplate.AllowAddNewRow = false;
            this.RadGridView1.MasterTemplate.AllowCellContextMenu = false;
            this.RadGridView1.MasterTemplate.AllowDeleteRow = false;
            this.RadGridView1.MasterTemplate.AllowDragToGroup = false;
            this.RadGridView1.MasterTemplate.AllowEditRow = false;
            this.RadGridView1.MasterTemplate.EnableFiltering = true;
            this.RadGridView1.MasterTemplate.EnableGrouping = false;
            this.RadGridView1.MasterTemplate.ShowColumnHeaders = false;
            this.RadGridView1.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.RadGridView1.Name = "RadGridView1";
            this.RadGridView1.ReadOnly = true;
            this.RadGridView1.ShowGroupPanel = false;
            this.RadGridView1.Size = new System.Drawing.Size(347, 755);
            this.RadGridView1.TabIndex = 1;
            this.RadGridView1.ThemeName = "Crystal";
            this.RadGridView1.SelectionChanged += new System.EventHandler(this.RadGridView1_SelectionChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNuevaNota,
            this.mnuEditarNota,
            this.toolStripSeparator1,
            this.mnuEliminarNota});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(147, 76);
            // 
            // mnuNuevaNota
            // 
            this.mnuNuevaNota.Name = "mnuNuevaNota";
            this.mnuNuevaNota.Size = new System.Drawing.Size(146, 22);
            this.mnuNuevaNota.Text = "Nueva Nota";
            this.mnuNuevaNota.Click += new System.EventHandler(this.mnuNuevaNota_Click);
            // 
            // mnuEditarNota
            // 
            this.mnuEditarNota.Name = "mnuEditarNota";
            this.mnuEditarNota.Size = new System.Drawing.Size(146, 22);
            this.mnuEditarNota.Text = "Editar Nota";
            this.mnuEditarNota.Click += new System.EventHandler(this.mnuEditarNota_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(143, 6);
            // 
            // mnuEliminarNota
            // 
            this.mnuEliminarNota.Name = "mnuEliminarNota";
            this.mnuEliminarNota.Size = new System.Drawing.Size(146, 22);
            this.mnuEliminarNota.Text = "Eliminar Nota";
            this.mnuEliminarNota.Click += new System.EventHandler(this.mnuEliminarNota_Click);
            // 
            // bntCancelar
            // 
            this.bntCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bntCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(68)))), ((int)(((byte)(110)))));
            this.bntCancelar.Image = ((System.Drawing.Image)(resources.GetObject("bntCancelar.Image")));
            this.bntCancelar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntCancelar.Location = new System.Drawing.Point(623, 698);
            this.bntCancelar.Name = "bntCancelar";
            this.bntCancelar.Size = new System.Drawing.Size(48, 48);
            this.bntCancelar.TabIndex = 31;
            this.bntCancelar.ThemeName = "Material";
            this.bntCancelar.Click += new System.EventHandler(this.bntCancelar_Click);
            // 
            // bntAceptar
            // 
            this.bntAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bntAceptar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(207)))));
            this.bntAceptar.Image = ((System.Drawing.Image)(resources.GetObject("bntAceptar.Image")));
            this.bntAceptar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntAceptar.Location = new System.Drawing.Point(569, 698);
            this.bntAceptar.Name = "bntAceptar";
            this.bntAceptar.Size = new System.Drawing.Size(48, 48);
            this.bntAceptar.TabIndex = 30;
            this.bntAceptar.ThemeName = "Material";
            this.bntAceptar.Click += new System.EventHandler(this.bntAceptar_Click);
            // 
            // radLabel12
            // 
            this.radLabel12.BackColor = System.Drawing.Color.Transparent;
            this.radLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel12.ForeColor = System.Drawing.Color.Red;
            this.radLabel12.Location = new System.Drawing.Point(150, 90);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(14, 20);
            this.radLabel12.TabIndex = 29;
            this.radLabel12.Text = "*";
            // 
            // radLabel3
            // 
            this.radLabel3.BackColor = System.Drawing.Color.Transparent;
            this.radLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.radLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.radLabel3.Location = new System.Drawing.Point(26, 90);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(121, 20);
            this.radLabel3.TabIndex = 27;
            this.radLabel3.Text = "Titulo de la Nota";
            // 
            // txtTitulo
            // 
            this.txtTitulo.AutoSize = false;
            this.txtTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.txtTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(81)))), ((int)(((byte)(181)))));
            this.txtTitulo.Location = new System.Drawing.Point(26, 116);
            this.txtTitulo.Name = "txtTitulo";
            // 
            // 
            // 
            this.txtTitulo.RootElement.StretchVertically = false;
            this.txtTitulo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTitulo.Size = new System.Drawing.Size(427, 36);
            this.txtTitulo.TabIndex = 28;
            this.txtTitulo.ThemeName = "Material";
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.radLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.radLabel2.Location = new System.Drawing.Point(22, 40);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(334, 22);
            this.radLabel2.TabIndex = 4;
            this.radLabel2.Text = "Anotá lo que importa, sin salir de Zaltelin.";
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.radLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(81)))), ((int)(((byte)(181)))));
            this.radLabel1.Location = new System.Drawing.Point(21, 12);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(191, 25);
            this.radLabel1.TabIndex = 3;
            this.radLabel1.Text = "Apuntes Zaltelins";
            this.radLabel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // radRichTextEditor1
            // 
            this.radRichTextEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radRichTextEditor1.Location = new System.Drawing.Point(27, 206);
            this.radRichTextEditor1.Name = "radRichTextEditor1";
            this.radRichTextEditor1.Size = new System.Drawing.Size(652, 483);
            this.radRichTextEditor1.TabIndex = 2;
            // 
            // commandBarStripElement1
            // 
            this.commandBarStripElement1.DisplayName = "commandBarStripElement1";
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            // 
            // commandBarStripElement3
            // 
            this.commandBarStripElement3.DisplayName = "commandBarStripElement3";
            this.commandBarStripElement3.Name = "commandBarStripElement3";
            // 
            // usrNotas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "usrNotas";
            this.Size = new System.Drawing.Size(1043, 755);
            this.VisibleChanged += new System.EventHandler(this.usrNotas_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bntCancelar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntAceptar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRichTextEditor1)).EndInit();
            this.ResumeLayout(false);

        }

        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement2;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement2;
        private Telerik.WinControls.UI.CommandBarButton buttonInsertHyperlink;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator5;
        private Telerik.WinControls.UI.CommandBarToggleButton toggleButtonBold;
        private Telerik.WinControls.UI.CommandBarToggleButton toggleButtonItalic;
        private Telerik.WinControls.UI.CommandBarToggleButton toggleButtonUnderline;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator6;
        private Telerik.WinControls.UI.CommandBarToggleButton toggleButtonAlignLeft;
        private Telerik.WinControls.UI.CommandBarToggleButton toggleButtonAlignCenter;
        private Telerik.WinControls.UI.CommandBarToggleButton toggleButtonAlignRight;
        private Telerik.WinControls.UI.CommandBarToggleButton toggleButtonJustify;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator7;
        private Telerik.WinControls.UI.CommandBarToggleButton toggleButtonBulletList;
        private Telerik.WinControls.UI.CommandBarToggleButton toggleButtonNumberedList;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Telerik.WinControls.UI.RadRichTextEditor radRichTextEditor1;
        private Telerik.WinControls.UI.CommandBarButton buttonInsertImage;
        private Telerik.WinControls.Themes.CrystalTheme crystalTheme1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadGridView RadGridView1;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadTextBox txtTitulo;
        private Telerik.WinControls.UI.RadButton bntCancelar;
        private Telerik.WinControls.UI.RadButton bntAceptar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuNuevaNota;
        private System.Windows.Forms.ToolStripMenuItem mnuEditarNota;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuEliminarNota;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.CommandBarButton buttonForeColor;
        private Telerik.WinControls.UI.CommandBarButton toggleButtonStrikethrough;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator2;
        private Telerik.WinControls.UI.CommandBarButton buttonOutdent;
        private Telerik.WinControls.UI.CommandBarButton buttonIndent;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator3;
        private Telerik.WinControls.UI.CommandBarButton buttonBackColor;
        private Telerik.WinControls.UI.CommandBarButton buttonClearFormatting;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement3;
        private Telerik.WinControls.Themes.MaterialTheme materialTheme1;
    }
}
