using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Controls.ProjectList;
using DrataTec.Controls;
using DrataTec.Formulare;

namespace DrataTec.Ansichten
{
    [DesignerGenerated]
    [DesignTimeVisible(false)]
    internal class FramePWDlgFullProject : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            lblTitel = new System.Windows.Forms.Label();
            lblFilter = new System.Windows.Forms.Label();
            lblAnsicht = new System.Windows.Forms.Label();
            btnBack = new AdvancedButton();
            btnAnsicht = new AdvancedButton();
            ProjectList = new DrataTec.Controls.ProjectList.ProjectList();
            btnOpen = new AdvancedButton();
            btnFilterMerken = new AdvancedButton();
            SuspendLayout();
            // lblTitel
            lblTitel.AutoSize = true;
            lblTitel.Font = new Font("Segoe UI Semibold", 16f);
            lblTitel.Location = new Point(94, 58);
            lblTitel.Name = "lblTitel";
            lblTitel.Size = new Size(165, 30);
            lblTitel.TabIndex = 2;
            lblTitel.Text = "Projektauswahl";
            // lblFilter
            lblFilter.AutoSize = true;
            lblFilter.Font = new Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblFilter.Location = new Point(296, 67);
            lblFilter.Name = "lblFilter";
            lblFilter.Size = new Size(36, 15);
            lblFilter.TabIndex = 3;
            lblFilter.Text = "Filter:";
            // lblAnsicht
            lblAnsicht.AutoSize = true;
            lblAnsicht.Font = new Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblAnsicht.Location = new Point(369, 67);
            lblAnsicht.Name = "lblAnsicht";
            lblAnsicht.Size = new Size(50, 15);
            lblAnsicht.TabIndex = 5;
            lblAnsicht.Text = "Ansicht:";
            // btnBack
            btnBack.DefaultMode.Border.Color = Color.FromArgb(173, 173, 173);
            btnBack.DefaultMode.Border.DrawingParent = null;
            btnBack.DefaultMode.Border.Visible = false;
            btnBack.DefaultMode.Color = Color.Transparent;
            btnBack.DefaultMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnBack.DefaultMode.ImageBox.Border.DrawingParent = null;
            btnBack.DefaultMode.ImageBox.Border.Visible = false;
            btnBack.DefaultMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.leftarrow;
            btnBack.DefaultMode.ImageBox.Name = "Control";
            btnBack.DefaultMode.ImageBox.Parent = null;
            btnBack.DefaultMode.ImageBox.Size = new Size(30, 25);
            btnBack.DefaultMode.Parent = btnBack;
            btnBack.DefaultMode.Title.Align = ContentAlignment.MiddleCenter;
            btnBack.DefaultMode.Title.Border.DrawingParent = null;
            btnBack.DefaultMode.Title.Border.Visible = false;
            btnBack.DefaultMode.Title.DotAtEnd = false;
            btnBack.DefaultMode.Title.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnBack.DefaultMode.Title.Location = new Point(1, 1);
            btnBack.DefaultMode.Title.Name = "Control";
            btnBack.DefaultMode.Title.Parent = null;
            btnBack.DefaultMode.Title.Size = new Size(73, 21);
            btnBack.DefaultMode.Title.Text = "Button";
            btnBack.HoverMode.Border.Color = Color.FromArgb(0, 120, 215);
            btnBack.HoverMode.Border.DrawingParent = null;
            btnBack.HoverMode.Border.Visible = false;
            btnBack.HoverMode.Color = Color.Transparent;
            btnBack.HoverMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnBack.HoverMode.ImageBox.Border.DrawingParent = null;
            btnBack.HoverMode.ImageBox.Border.Visible = false;
            btnBack.HoverMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.leftarrow_hover;
            btnBack.HoverMode.ImageBox.Name = "Control";
            btnBack.HoverMode.ImageBox.Parent = null;
            btnBack.HoverMode.ImageBox.Size = new Size(0, 0);
            btnBack.HoverMode.Parent = btnBack;
            btnBack.HoverMode.Title.Align = ContentAlignment.MiddleCenter;
            btnBack.HoverMode.Title.Border.DrawingParent = null;
            btnBack.HoverMode.Title.Border.Visible = false;
            btnBack.HoverMode.Title.DotAtEnd = false;
            btnBack.HoverMode.Title.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnBack.HoverMode.Title.Name = "Control";
            btnBack.HoverMode.Title.Parent = null;
            btnBack.HoverMode.Title.Size = new Size(29, 19);
            btnBack.HoverMode.Title.Text = "Button";
            btnBack.Location = new Point(47, 62);
            btnBack.Name = "btnBack";
            btnBack.Parent = this;
            btnBack.SelectMode.Border.Color = Color.FromArgb(0, 120, 215);
            btnBack.SelectMode.Border.DrawingParent = null;
            btnBack.SelectMode.Border.Visible = true;
            btnBack.SelectMode.Border.Wide = 2;
            btnBack.SelectMode.Color = Color.FromArgb(225, 225, 225);
            btnBack.SelectMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnBack.SelectMode.ImageBox.Border.DrawingParent = null;
            btnBack.SelectMode.ImageBox.Border.Visible = false;
            btnBack.SelectMode.ImageBox.Image = null;
            btnBack.SelectMode.ImageBox.Name = "Control";
            btnBack.SelectMode.ImageBox.Parent = null;
            btnBack.SelectMode.ImageBox.Size = new Size(0, 0);
            btnBack.SelectMode.Parent = btnBack;
            btnBack.SelectMode.Title.Align = ContentAlignment.MiddleCenter;
            btnBack.SelectMode.Title.Border.DrawingParent = null;
            btnBack.SelectMode.Title.Border.Visible = false;
            btnBack.SelectMode.Title.DotAtEnd = false;
            btnBack.SelectMode.Title.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnBack.SelectMode.Title.Name = "Control";
            btnBack.SelectMode.Title.Parent = null;
            btnBack.SelectMode.Title.Size = new Size(29, 19);
            btnBack.SelectMode.Title.Text = "Button";
            btnBack.Size = new Size(30, 25);
            btnBack.Style = ButtonStyles.Image;
            btnBack.TabIndex = 7;
            btnBack.TabStop = false;
            btnBack.TextAlign = ButtonTextAlign.Left;
            // btnAnsicht
            btnAnsicht.DefaultMode.Border.Color = Color.FromArgb(173, 173, 173);
            btnAnsicht.DefaultMode.Border.DrawingParent = null;
            btnAnsicht.DefaultMode.Border.Visible = false;
            btnAnsicht.DefaultMode.Color = Color.Transparent;
            btnAnsicht.DefaultMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnAnsicht.DefaultMode.ImageBox.Border.DrawingParent = null;
            btnAnsicht.DefaultMode.ImageBox.Border.Visible = false;
            btnAnsicht.DefaultMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.view_default_16;
            btnAnsicht.DefaultMode.ImageBox.Name = "Control";
            btnAnsicht.DefaultMode.ImageBox.Parent = null;
            btnAnsicht.DefaultMode.ImageBox.Size = new Size(25, 23);
            btnAnsicht.DefaultMode.Parent = btnAnsicht;
            btnAnsicht.DefaultMode.Title.Align = ContentAlignment.MiddleCenter;
            btnAnsicht.DefaultMode.Title.Border.DrawingParent = null;
            btnAnsicht.DefaultMode.Title.Border.Visible = false;
            btnAnsicht.DefaultMode.Title.DotAtEnd = false;
            btnAnsicht.DefaultMode.Title.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnAnsicht.DefaultMode.Title.Name = "Control";
            btnAnsicht.DefaultMode.Title.Parent = null;
            btnAnsicht.DefaultMode.Title.Size = new Size(51, 23);
            btnAnsicht.DefaultMode.Title.Text = "Button";
            btnAnsicht.HoverMode.Border.Color = Color.FromArgb(0, 120, 215);
            btnAnsicht.HoverMode.Border.DrawingParent = null;
            btnAnsicht.HoverMode.Border.Visible = true;
            btnAnsicht.HoverMode.Color = Color.FromArgb(229, 241, 251);
            btnAnsicht.HoverMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnAnsicht.HoverMode.ImageBox.Border.DrawingParent = null;
            btnAnsicht.HoverMode.ImageBox.Border.Visible = false;
            btnAnsicht.HoverMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.view_default_16;
            btnAnsicht.HoverMode.ImageBox.Name = "Control";
            btnAnsicht.HoverMode.ImageBox.Parent = null;
            btnAnsicht.HoverMode.ImageBox.Size = new Size(0, 0);
            btnAnsicht.HoverMode.Parent = btnAnsicht;
            btnAnsicht.HoverMode.Title.Align = ContentAlignment.MiddleCenter;
            btnAnsicht.HoverMode.Title.Border.DrawingParent = null;
            btnAnsicht.HoverMode.Title.Border.Visible = false;
            btnAnsicht.HoverMode.Title.DotAtEnd = false;
            btnAnsicht.HoverMode.Title.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnAnsicht.HoverMode.Title.Name = "Control";
            btnAnsicht.HoverMode.Title.Parent = null;
            btnAnsicht.HoverMode.Title.Size = new Size(29, 19);
            btnAnsicht.HoverMode.Title.Text = "Button";
            btnAnsicht.Location = new Point(408, 62);
            btnAnsicht.Name = "btnAnsicht";
            btnAnsicht.Parent = this;
            btnAnsicht.SelectMode.Border.Color = Color.FromArgb(0, 120, 215);
            btnAnsicht.SelectMode.Border.DrawingParent = null;
            btnAnsicht.SelectMode.Border.Visible = true;
            btnAnsicht.SelectMode.Border.Wide = 2;
            btnAnsicht.SelectMode.Color = Color.FromArgb(225, 225, 225);
            btnAnsicht.SelectMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnAnsicht.SelectMode.ImageBox.Border.DrawingParent = null;
            btnAnsicht.SelectMode.ImageBox.Border.Visible = false;
            btnAnsicht.SelectMode.ImageBox.Image = null;
            btnAnsicht.SelectMode.ImageBox.Name = "Control";
            btnAnsicht.SelectMode.ImageBox.Parent = null;
            btnAnsicht.SelectMode.ImageBox.Size = new Size(0, 0);
            btnAnsicht.SelectMode.Parent = btnAnsicht;
            btnAnsicht.SelectMode.Title.Align = ContentAlignment.MiddleCenter;
            btnAnsicht.SelectMode.Title.Border.DrawingParent = null;
            btnAnsicht.SelectMode.Title.Border.Visible = false;
            btnAnsicht.SelectMode.Title.DotAtEnd = false;
            btnAnsicht.SelectMode.Title.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnAnsicht.SelectMode.Title.Name = "Control";
            btnAnsicht.SelectMode.Title.Parent = null;
            btnAnsicht.SelectMode.Title.Size = new Size(29, 19);
            btnAnsicht.SelectMode.Title.Text = "Button";
            btnAnsicht.Size = new Size(25, 23);
            btnAnsicht.Style = ButtonStyles.Image;
            btnAnsicht.TabIndex = 4;
            btnAnsicht.TabStop = false;
            btnAnsicht.Tag = "1";
            btnAnsicht.TextAlign = ButtonTextAlign.Left;
            // ProjectList
            ProjectList.BackColor = Color.White;
            ProjectList.Border.DrawingParent = null;
            ProjectList.Border.ThirdColor = Color.LightPink;
            ProjectList.Border.Visible = false;
            ProjectList.Location = new Point(38, 116);
            ProjectList.Name = "ProjectList";
            ProjectList.Padding = new Padding(5);
            ProjectList.Parent = this;
            ProjectList.ShowIndex = 0;
            ProjectList.ShowIndexAsPage = false;
            ProjectList.Size = new Size(395, 300);
            // btnOpen
            btnOpen.DefaultMode.Border.Color = Color.FromArgb(173, 173, 173);
            btnOpen.DefaultMode.Border.DrawingParent = null;
            btnOpen.DefaultMode.Border.Visible = false;
            btnOpen.DefaultMode.Color = Color.Transparent;
            btnOpen.DefaultMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnOpen.DefaultMode.ImageBox.Border.DrawingParent = null;
            btnOpen.DefaultMode.ImageBox.Border.Visible = false;
            btnOpen.DefaultMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.Open_6529;
            btnOpen.DefaultMode.ImageBox.Name = "Control";
            btnOpen.DefaultMode.ImageBox.Parent = null;
            btnOpen.DefaultMode.ImageBox.Size = new Size(25, 23);
            btnOpen.DefaultMode.Parent = btnOpen;
            btnOpen.DefaultMode.Title.Align = ContentAlignment.MiddleCenter;
            btnOpen.DefaultMode.Title.Border.DrawingParent = null;
            btnOpen.DefaultMode.Title.Border.Visible = false;
            btnOpen.DefaultMode.Title.DotAtEnd = false;
            btnOpen.DefaultMode.Title.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnOpen.DefaultMode.Title.Name = "Control";
            btnOpen.DefaultMode.Title.Parent = null;
            btnOpen.DefaultMode.Title.Size = new Size(51, 23);
            btnOpen.DefaultMode.Title.Text = "Button";
            btnOpen.HoverMode.Border.Color = Color.FromArgb(0, 120, 215);
            btnOpen.HoverMode.Border.DrawingParent = null;
            btnOpen.HoverMode.Border.Visible = true;
            btnOpen.HoverMode.Color = Color.FromArgb(229, 241, 251);
            btnOpen.HoverMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnOpen.HoverMode.ImageBox.Border.DrawingParent = null;
            btnOpen.HoverMode.ImageBox.Border.Visible = false;
            btnOpen.HoverMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.Open_6529;
            btnOpen.HoverMode.ImageBox.Name = "Control";
            btnOpen.HoverMode.ImageBox.Parent = null;
            btnOpen.HoverMode.ImageBox.Size = new Size(0, 0);
            btnOpen.HoverMode.Parent = btnOpen;
            btnOpen.HoverMode.Title.Align = ContentAlignment.MiddleCenter;
            btnOpen.HoverMode.Title.Border.DrawingParent = null;
            btnOpen.HoverMode.Title.Border.Visible = false;
            btnOpen.HoverMode.Title.DotAtEnd = false;
            btnOpen.HoverMode.Title.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnOpen.HoverMode.Title.Name = "Control";
            btnOpen.HoverMode.Title.Parent = null;
            btnOpen.HoverMode.Title.Size = new Size(29, 19);
            btnOpen.HoverMode.Title.Text = "Button";
            btnOpen.Location = new Point(265, 62);
            btnOpen.Name = "btnOpen";
            btnOpen.Parent = this;
            btnOpen.SelectMode.Border.Color = Color.FromArgb(0, 120, 215);
            btnOpen.SelectMode.Border.DrawingParent = null;
            btnOpen.SelectMode.Border.Visible = true;
            btnOpen.SelectMode.Border.Wide = 2;
            btnOpen.SelectMode.Color = Color.FromArgb(225, 225, 225);
            btnOpen.SelectMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnOpen.SelectMode.ImageBox.Border.DrawingParent = null;
            btnOpen.SelectMode.ImageBox.Border.Visible = false;
            btnOpen.SelectMode.ImageBox.Image = null;
            btnOpen.SelectMode.ImageBox.Name = "Control";
            btnOpen.SelectMode.ImageBox.Parent = null;
            btnOpen.SelectMode.ImageBox.Size = new Size(0, 0);
            btnOpen.SelectMode.Parent = btnOpen;
            btnOpen.SelectMode.Title.Align = ContentAlignment.MiddleCenter;
            btnOpen.SelectMode.Title.Border.DrawingParent = null;
            btnOpen.SelectMode.Title.Border.Visible = false;
            btnOpen.SelectMode.Title.DotAtEnd = false;
            btnOpen.SelectMode.Title.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnOpen.SelectMode.Title.Name = "Control";
            btnOpen.SelectMode.Title.Parent = null;
            btnOpen.SelectMode.Title.Size = new Size(29, 19);
            btnOpen.SelectMode.Title.Text = "Button";
            btnOpen.Size = new Size(25, 23);
            btnOpen.Style = ButtonStyles.Image;
            btnOpen.TabIndex = 4;
            btnOpen.TabStop = false;
            btnOpen.Tag = "1";
            btnOpen.TextAlign = ButtonTextAlign.Left;
            btnOpen.Visible = false;
            // btnFilterMerken
            btnFilterMerken.DefaultMode.Border.Color = Color.FromArgb(173, 173, 173);
            btnFilterMerken.DefaultMode.Border.DrawingParent = null;
            btnFilterMerken.DefaultMode.Border.Visible = false;
            btnFilterMerken.DefaultMode.Color = Color.Transparent;
            btnFilterMerken.DefaultMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnFilterMerken.DefaultMode.ImageBox.Border.DrawingParent = null;
            btnFilterMerken.DefaultMode.ImageBox.Border.Visible = false;
            btnFilterMerken.DefaultMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.MerkenAlle_16;
            btnFilterMerken.DefaultMode.ImageBox.Name = "Control";
            btnFilterMerken.DefaultMode.ImageBox.Parent = null;
            btnFilterMerken.DefaultMode.ImageBox.Size = new Size(25, 23);
            btnFilterMerken.DefaultMode.Parent = btnFilterMerken;
            btnFilterMerken.DefaultMode.Title.Align = ContentAlignment.MiddleCenter;
            btnFilterMerken.DefaultMode.Title.Border.DrawingParent = null;
            btnFilterMerken.DefaultMode.Title.Border.Visible = false;
            btnFilterMerken.DefaultMode.Title.DotAtEnd = false;
            btnFilterMerken.DefaultMode.Title.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnFilterMerken.DefaultMode.Title.Name = "Control";
            btnFilterMerken.DefaultMode.Title.Parent = null;
            btnFilterMerken.DefaultMode.Title.Size = new Size(51, 23);
            btnFilterMerken.DefaultMode.Title.Text = "Button";
            btnFilterMerken.HoverMode.Border.Color = Color.FromArgb(0, 120, 215);
            btnFilterMerken.HoverMode.Border.DrawingParent = null;
            btnFilterMerken.HoverMode.Border.Visible = true;
            btnFilterMerken.HoverMode.Color = Color.FromArgb(229, 241, 251);
            btnFilterMerken.HoverMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnFilterMerken.HoverMode.ImageBox.Border.DrawingParent = null;
            btnFilterMerken.HoverMode.ImageBox.Border.Visible = false;
            btnFilterMerken.HoverMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.MerkenAlle_16;
            btnFilterMerken.HoverMode.ImageBox.Name = "Control";
            btnFilterMerken.HoverMode.ImageBox.Parent = null;
            btnFilterMerken.HoverMode.ImageBox.Size = new Size(0, 0);
            btnFilterMerken.HoverMode.Parent = btnFilterMerken;
            btnFilterMerken.HoverMode.Title.Align = ContentAlignment.MiddleCenter;
            btnFilterMerken.HoverMode.Title.Border.DrawingParent = null;
            btnFilterMerken.HoverMode.Title.Border.Visible = false;
            btnFilterMerken.HoverMode.Title.DotAtEnd = false;
            btnFilterMerken.HoverMode.Title.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnFilterMerken.HoverMode.Title.Name = "Control";
            btnFilterMerken.HoverMode.Title.Parent = null;
            btnFilterMerken.HoverMode.Title.Size = new Size(29, 19);
            btnFilterMerken.HoverMode.Title.Text = "Button";
            btnFilterMerken.Location = new Point(338, 62);
            btnFilterMerken.Name = "btnFilterMerken";
            btnFilterMerken.Parent = this;
            btnFilterMerken.SelectMode.Border.Color = Color.FromArgb(0, 120, 215);
            btnFilterMerken.SelectMode.Border.DrawingParent = null;
            btnFilterMerken.SelectMode.Border.Visible = true;
            btnFilterMerken.SelectMode.Border.Wide = 2;
            btnFilterMerken.SelectMode.Color = Color.FromArgb(225, 225, 225);
            btnFilterMerken.SelectMode.ImageBox.Align = ContentAlignment.MiddleCenter;
            btnFilterMerken.SelectMode.ImageBox.Border.DrawingParent = null;
            btnFilterMerken.SelectMode.ImageBox.Border.Visible = false;
            btnFilterMerken.SelectMode.ImageBox.Image = null;
            btnFilterMerken.SelectMode.ImageBox.Name = "Control";
            btnFilterMerken.SelectMode.ImageBox.Parent = null;
            btnFilterMerken.SelectMode.ImageBox.Size = new Size(0, 0);
            btnFilterMerken.SelectMode.Parent = btnFilterMerken;
            btnFilterMerken.SelectMode.Title.Align = ContentAlignment.MiddleCenter;
            btnFilterMerken.SelectMode.Title.Border.DrawingParent = null;
            btnFilterMerken.SelectMode.Title.Border.Visible = false;
            btnFilterMerken.SelectMode.Title.DotAtEnd = false;
            btnFilterMerken.SelectMode.Title.Font = new Font("Segoe UI", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            btnFilterMerken.SelectMode.Title.Name = "Control";
            btnFilterMerken.SelectMode.Title.Parent = null;
            btnFilterMerken.SelectMode.Title.Size = new Size(29, 19);
            btnFilterMerken.SelectMode.Title.Text = "Button";
            btnFilterMerken.Size = new Size(25, 23);
            btnFilterMerken.Style = ButtonStyles.Image;
            btnFilterMerken.TabIndex = 4;
            btnFilterMerken.TabStop = false;
            btnFilterMerken.Tag = "1";
            btnFilterMerken.TextAlign = ButtonTextAlign.Left;
            // FramePWDlgFullProject
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(btnBack);
            Controls.Add(btnAnsicht);
            Controls.Add(lblAnsicht);
            Controls.Add(ProjectList);
            Controls.Add(btnOpen);
            Controls.Add(btnFilterMerken);
            Controls.Add(lblFilter);
            Controls.Add(lblTitel);
            Name = cClassName;
            Size = new Size(450, 450);
            ResumeLayout(false);
            PerformLayout();
        }

        private DrataTec.Controls.AdvancedButton _btnFilterMerken;

        internal virtual DrataTec.Controls.AdvancedButton btnFilterMerken
        {
            get => _btnFilterMerken;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnFilterMerken_Click;
                var button = _btnFilterMerken;
                if (button != null)
                {
                    ((Control)button).Click -= handler;
                }
                _btnFilterMerken = value;
                button = _btnFilterMerken;
                if (button != null)
                {
                    ((Control)button).Click += handler;
                }
            }
        }

        private AdvancedButton _btnOpen;

        internal virtual AdvancedButton btnOpen
        {
            get => _btnOpen;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnOpen_Click;
                var button = _btnOpen;
                if (button != null)
                {
                    button.Click -= handler;
                }
                _btnOpen = value;
                button = _btnOpen;
                if (button != null)
                {
                    button.Click += handler;
                }
            }
        }

        private DrataTec.Controls.ProjectList.ProjectList _ProjectList;

        internal virtual DrataTec.Controls.ProjectList.ProjectList ProjectList
        {
            get => _ProjectList;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ProjectListItemEventHandler favoriteHandler = ProjectList_FavoriteClick;
                ProjectListItemEventHandler doubleClickHandler = ProjectList_MouseDoubleClick;
                MouseEventHandler focusHandler = (sender, e) => ProjectList_MouseClick(sender, (EventArgs)e);
                MouseEventHandler clickHandler = ProjectList_MouseClick;
                DrataTec.Controls.ProjectList.ProjectList projectList = _ProjectList;
                if (projectList != null)
                {
                    projectList.FavoritClicked -= favoriteHandler;
                    projectList.ProjectClicked -= doubleClickHandler;
                    projectList.MouseClick -= focusHandler;
                    projectList.MouseClick -= clickHandler;
                }
                _ProjectList = value;
                projectList = _ProjectList;
                if (projectList != null)
                {
                    projectList.FavoritClicked += favoriteHandler;
                    projectList.ProjectClicked += doubleClickHandler;
                    projectList.MouseClick += focusHandler;
                    projectList.MouseClick += clickHandler;
                }
            }
        }

        private AdvancedButton _btnAnsicht;

        internal virtual AdvancedButton btnAnsicht
        {
            get => _btnAnsicht;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnAnsicht_Click;
                var button = _btnAnsicht;
                if (button != null)
                {
                    button.Click -= handler;
                }
                _btnAnsicht = value;
                button = _btnAnsicht;
                if (button != null)
                {
                    button.Click += handler;
                }
            }
        }

        private System.Windows.Forms.Label _lblTitel;
        private System.Windows.Forms.Label _lblFilter;
        private System.Windows.Forms.Label _lblAnsicht;
        private AdvancedButton _btnBack;

        internal virtual System.Windows.Forms.Label lblTitel
        {
            get => _lblTitel;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblTitel = value;
        }

        internal virtual System.Windows.Forms.Label lblFilter
        {
            get => _lblFilter;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblFilter = value;
        }

        internal virtual System.Windows.Forms.Label lblAnsicht
        {
            get => _lblAnsicht;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblAnsicht = value;
        }

        internal virtual AdvancedButton btnBack
        {
            get => _btnBack;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnBack_Click;
                var button = _btnBack;
                if (button != null)
                {
                    button.Click -= handler;
                }
                _btnBack = value;
                button = _btnBack;
                if (button != null)
                {
                    button.Click += handler;
                }
            }
        }

        public FramePWDlgFullProject(frmPWDlgFull Parent)
        {
            VisibleChanged += new System.EventHandler(FramePWDlgFullProject_VisibleChanged);
            SizeChanged += new System.EventHandler(FramePWDlgFullProject_SizeChanged);
            bViewer = false;
            SW = new Stopwatch();
            InitializeComponent();
            frmParent = Parent;
        }

        private string _ProjektPfad;
        private string _ProjektID;

        private string _ProjektPW;
        private string _ProjektBez;

        public string ProjektPfad
        {
            get => _ProjektPfad;
            set => _ProjektPfad = value;
        }

        public string ProjektID
        {
            get => _ProjektID;
            set => _ProjektID = value;
        }

        public string ProjektPW
        {
            get => _ProjektPW;
            set => _ProjektPW = value;
        }

        public string ProjektBez
        {
            get => _ProjektBez;
            set => _ProjektBez = value;
        }

        private EventHandler ProjectCanceledEvent;

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ProjectCanceled
        {
            add
            {
                EventHandler current = ProjectCanceledEvent;
                EventHandler previous;
                do
                {
                    previous = current;
                    var combined = (EventHandler)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref ProjectCanceledEvent, combined, previous);
                }
                while ((object)current != previous);
            }
            remove
            {
                EventHandler current = ProjectCanceledEvent;
                EventHandler previous;
                do
                {
                    previous = current;
                    var combined = (EventHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref ProjectCanceledEvent, combined, previous);
                }
                while ((object)current != previous);
            }
        }

        internal void OnProjectCanceled(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = ProjectCanceledEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private EventHandler ProjectOpenedEvent;

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ProjectOpened
        {
            add
            {
                EventHandler current = ProjectOpenedEvent;
                EventHandler previous;
                do
                {
                    previous = current;
                    var combined = (EventHandler)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref ProjectOpenedEvent, combined, previous);
                }
                while ((object)current != previous);
            }
            remove
            {
                EventHandler current = ProjectOpenedEvent;
                EventHandler previous;
                do
                {
                    previous = current;
                    var combined = (EventHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref ProjectOpenedEvent, combined, previous);
                }
                while ((object)current != previous);
            }
        }

        internal void OnProjectOpened(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = ProjectOpenedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private EventHandler ProjectReturnedEvent;

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ProjectReturned
        {
            add
            {
                EventHandler current = ProjectReturnedEvent;
                EventHandler previous;
                do
                {
                    previous = current;
                    var combined = (EventHandler)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref ProjectReturnedEvent, combined, previous);
                }
                while ((object)current != previous);
            }
            remove
            {
                EventHandler current = ProjectReturnedEvent;
                EventHandler previous;
                do
                {
                    previous = current;
                    var combined = (EventHandler)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref ProjectReturnedEvent, combined, previous);
                }
                while ((object)current != previous);
            }
        }

        internal void OnProjectReturned(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = ProjectReturnedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        const string cProjectName = "DrataTec.Ansichten";
        const string cClassName = "FramePWDlgFullProject";

        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private string GetCurrentProject()
        {
            try
            {
                ADODB.Connection oConn = null;
                ADODB.Recordset oRs = null;
                string ret = "";

                oConn = DrataTec.Function.MAllgemein.dwObjects.GetTiffDB(
                            DrataTec.Function.MAllgemein.Session.User,
                            DrataTec.Function.MAllgemein.Session.Password,
                            DrataTec.Function.MAllgemein.Session.QuelleManager,
                            DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei);

                if (oConn != null)
                {
                    string strSql = "SELECT PNR FROM TIFF_BENUTZER WHERE B_KURZ='" + SqlText(DrataTec.Function.MAllgemein.Session.User) + "'";

                    if (DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref oRs, ref oConn, strSql, ADODB.CursorTypeEnum.adOpenKeyset,
                                                              ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdUnknown))
                    {
                        if (!oRs.EOF)
                        {
                            if (DrataTec.Function.MAllgemein.dwSQL.glDBValueToNum(oRs.Fields["PNR"]) > 0)
                                ret = oRs.Fields["PNR"].Value.ToString();
                        }

                        oRs.Close();
                        oRs = null;
                    }

                    oConn.Close();
                    oConn = null;
                }

                return ret;
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
            return "";
        }

        private void SetCurrentProject(int intID)
        {
            try
            {
                ADODB.Connection oConn = null;

                oConn = DrataTec.Function.MAllgemein.dwObjects.GetTiffDB(
                            DrataTec.Function.MAllgemein.Session.User,
                            DrataTec.Function.MAllgemein.Session.Password,
                            DrataTec.Function.MAllgemein.Session.QuelleManager,
                            DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei);

                if (oConn != null)
                {
                    string sAktuellesProjekt = "UPDATE TIFF_BENUTZER SET PNR = " + intID + " WHERE B_KURZ='" + SqlText(DrataTec.Function.MAllgemein.Session.User) + "'";
                    object RecordsAffected = RuntimeHelpers.GetObjectValue(Missing.Value);
                    oConn.Execute(sAktuellesProjekt, out RecordsAffected, -1);
                    oConn.Close();
                    oConn = null;
                }
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void ListeFuellen()
        {
            try
            {
                var selectedIndex = -1;
                string dbPath = MAllgemein.dwRP.tfTIFFDatei;
                if (!File.Exists(dbPath))
                {
                    dbPath = MAllgemein.dwRP.tfProgPfad + "GBSVIEWN.mdb";
                    if (File.Exists(dbPath))
                    {
                        bViewer = true;
                    }
                    else
                    {
                        OnProjectCanceled(null);
                    }
                }
                if (frmParent != null)
                {
                    ProjectList.Items.Clear();
                    if (bViewer)
                    {
                        lblTitel.Text = "Zuletzt verwendete Projekte";
                        lblFilter.Visible = false;
                        btnFilterMerken.Visible = false;
                        lblAnsicht.Visible = false;
                        btnAnsicht.Visible = false;
                        var point = new Point(lblTitel.Location.X + lblTitel.Size.Width + 15, (int)Math.Round(lblTitel.Location.Y + (lblTitel.Size.Height / 2.0) - (btnOpen.Size.Height / 2.0)));
                        btnOpen.Location = point;
                        CheckSizeAndLocation();
                        var recentProjects = new List<string>();
                        var slot = 1;
                        do
                        {
                            string key = "Projekt" + slot;
                            recentProjects.Add(Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "Software\\EvreRel\\EVRATIX\\5.0\\PZuletzt", key, false)));
                            slot++;
                        }
                        while (slot <= 10);
                        ProjectList.ShowFavorites = false;
                        int lastRecent = recentProjects.Count - 1;
                        for (int i = 0; i <= lastRecent; i++)
                        {
                            if (recentProjects[i] != "" & File.Exists(recentProjects[i]))
                            {
                                var item = new ProjectListItem();
                                item.Header = Path.GetFileNameWithoutExtension(recentProjects[i]);
                                item.Description = recentProjects[i];
                                item.Path = recentProjects[i];
                                item.Pass = "";
                                item.ID = "";
                                ProjectList.Items.Add(item);
                            }
                        }
                    }
                    else
                    {
                        lblTitel.Text = "Projektauswahl";
                        string currentProject = GetCurrentProject();
                        if (frmParent.ProjectList != null && frmParent.ProjectList.Count > 0)
                        {
                            frmParent.ProjectList.Sort(ComparisonProject);
                            int lastProject = frmParent.ProjectList.Count - 1;
                            for (int i = 0; i <= lastProject; i++)
                            {
                                bool addItem = false;
                                if (Operators.ConditionalCompareObjectEqual(btnFilterMerken.Tag, "1", false))
                                {
                                    addItem = true;
                                }
                                else if (Operators.ConditionalCompareObjectEqual(btnFilterMerken.Tag, "2", false))
                                {
                                    if (Operators.CompareString(frmParent.ProjectList[i].ustab, "J", false) == 0)
                                    {
                                        addItem = true;
                                    }
                                }
                                else if (Operators.ConditionalCompareObjectEqual(btnFilterMerken.Tag, "3", false))
                                {
                                    if (Operators.CompareString(frmParent.ProjectList[i].ustab, "J", false) != 0)
                                    {
                                        addItem = true;
                                    }
                                }
                                if (addItem)
                                {
                                    var item = new ProjectListItem();
                                    item.Header = frmParent.ProjectList[i].Name;
                                    item.Description = frmParent.ProjectList[i].NameLang;
                                    if (Strings.UCase(frmParent.ProjectList[i].ustab) == "J")
                                    {
                                        item.Favorite = true;
                                    }
                                    if (Operators.CompareString(frmParent.ProjectList[i].ID.ToString(), currentProject, false) == 0)
                                    {
                                        selectedIndex = i;
                                        item.Selected = true;
                                    }
                                    item.Path = frmParent.ProjectList[i].FullPath;
                                    item.Pass = frmParent.ProjectList[i].Password;
                                    item.ID = frmParent.ProjectList[i].ID.ToString();
                                    ProjectList.Items.Add(item);
                                }
                            }
                        }
                    }
                }
                if (selectedIndex == -1)
                {
                    ProjectList.ShowIndex = 0;
                }
                else
                {
                    ProjectList.ShowIndex = selectedIndex;
                }
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private int ComparisonProject(DrataTec.Components.CTFProjekt projA, DrataTec.Components.CTFProjekt projB)
        {
            try
            {
                string name = projA.Name;
                string name2 = projB.Name;
                var result = name.CompareTo(name2);
                return result;
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
            return 0;
        }

        private void CheckSizeAndLocation()
        {
            try
            {
                var point = new Point(ClientSize.Width - btnAnsicht.Size.Width - 15, (int)Math.Round(lblTitel.Location.Y + (lblTitel.Size.Height / 2.0) - (btnAnsicht.Size.Height / 2.0)));
                btnAnsicht.Location = point;
                var point2 = new Point(btnAnsicht.Location.X - lblAnsicht.Size.Width - 6, (int)Math.Round(btnAnsicht.Location.Y + (btnAnsicht.Size.Height / 2.0) - (lblAnsicht.Size.Height / 2.0)));
                lblAnsicht.Location = point2;
                var point3 = new Point(lblAnsicht.Location.X - 15 - btnFilterMerken.Size.Width, btnAnsicht.Location.Y);
                btnFilterMerken.Location = point3;
                var point4 = new Point(btnFilterMerken.Location.X - lblFilter.Size.Width - 6, lblAnsicht.Location.Y);
                lblFilter.Location = point4;
                if (bViewer)
                {
                    var point5 = new Point(lblTitel.Location.X + lblTitel.Size.Width + 15, (int)Math.Round(lblTitel.Location.Y + (lblTitel.Size.Height / 2.0) - (btnOpen.Size.Height / 2.0)));
                    btnOpen.Location = point5;
                }
                else
                {
                    var point6 = new Point(lblFilter.Location.X - btnOpen.Size.Width - 5, btnAnsicht.Location.Y);
                    btnOpen.Location = point6;
                }
                var size = new Size(ClientSize.Width - checked(2 * ProjectList.Location.X), checked(ClientSize.Height - ProjectList.Location.X) - ProjectList.Location.Y);
                ProjectList.Size = size;
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void FramePWDlgFullProject_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (Visible)
                {
                    ProjectList.Focus();
                    ProjectList.KeyPress -= new KeyPressEventHandler(ProjectList_KeyPress);
                    ProjectList.KeyPress += new KeyPressEventHandler(ProjectList_KeyPress);
                    ListeFuellen();
                    switch (frmParent.Style)
                    {
                        case frmPWDlgFull.PWDlgStyle.Normal:
                        case frmPWDlgFull.PWDlgStyle.SuspendLogin:
                        case frmPWDlgFull.PWDlgStyle.ProjectSelection:
                            btnOpen.Visible = true;
                            btnBack.Visible = false;
                            lblTitel.Location = btnBack.Location;
                            CheckSizeAndLocation();
                            break;
                        default:
                            btnOpen.Visible = false;
                            btnBack.Visible = true;
                            break;
                    }
                    if (frmParent.ChangeBearbSys)
                    {
                        btnBack.Visible = false;
                        lblTitel.Location = btnBack.Location;
                        CheckSizeAndLocation();
                    }
                }
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void btnFilterMerken_Click(object sender, EventArgs e)
        {
            try
            {
                string text = btnFilterMerken.Tag.ToString();
                if (!(text == "1"))
                {
                    if (text == "2")
                    {
                        btnFilterMerken.Tag = "3";
                        btnFilterMerken.DefaultMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.MerkenOhne_16;
                        btnFilterMerken.HoverMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.MerkenOhne_16;
                    }
                    else if (text == "3")
                    {
                        btnFilterMerken.Tag = "1";
                        btnFilterMerken.DefaultMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.MerkenAlle_16;
                        btnFilterMerken.HoverMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.MerkenAlle_16;
                    }
                }
                else
                {
                    btnFilterMerken.Tag = "2";
                    btnFilterMerken.DefaultMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.Merken_16;
                    btnFilterMerken.HoverMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.Merken_16;
                }
                ListeFuellen();
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void ProjectList_FavoriteClick(object sender, ProjectListItemEventArgs e, MouseEventArgs mouse)
        {
            try
            {
                string strSql;
                var projectListItem = (ProjectListItem)sender;
                if (projectListItem != null)
                {
                    string id = projectListItem.ID;
                    long projectNumber;
                    long.TryParse(id, out projectNumber);
                    var oConn = MAllgemein.dwObjects.GetTiffDB(frmParent.Username, frmParent.Password, MAllgemein.dwRP.tfTIFFDatei, frmParent.MDWFile);
                    if (projectListItem.Favorite)
                    {
                        projectListItem.Favorite = false;
                        strSql = "UPDATE TIFF_PB SET opbool10 = false WHERE PNR=" + projectNumber + " AND BENUTZER='" + SqlText(frmParent.Username) + "'";
                    }
                    else
                    {
                        projectListItem.Favorite = true;
                        strSql = "UPDATE TIFF_PB SET opbool10 = true WHERE PNR=" + projectNumber + " AND BENUTZER='" + SqlText(frmParent.Username) + "'";
                    }
                    if (oConn != null)
                    {
                        object rAfc = RuntimeHelpers.GetObjectValue(Missing.Value);
                        oConn.Execute(strSql, out rAfc, -1);
                        int lastProject = frmParent.ProjectList.Count - 1;
                        for (int i = 0; i <= lastProject; i++)
                        {
                            if (Operators.CompareString(frmParent.ProjectList[i].ID.ToString(), projectListItem.ID, false) == 0)
                            {
                                if (projectListItem.Favorite)
                                {
                                    frmParent.ProjectList[i].ustab = "J";
                                }
                                else
                                {
                                    frmParent.ProjectList[i].ustab = "N";
                                }
                                break;
                            }
                        }
                        oConn.Close();
                        oConn = null;
                    }
                }
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void ProjectList_MouseDoubleClick(object sender, ProjectListItemEventArgs e, MouseEventArgs mouse)
        {
            try
            {
                string strError = "";
                var item = (ProjectListItem)sender;
                if (bViewer || Conversions.ToDouble(e.ID) > -1.0)
                {
                    string path = item.Path;
                    string id = item.ID;
                    string pass = item.Pass;
                    if (File.Exists(path))
                    {
                        if (!bViewer)
                        {
                            int versionState;
                            if (frmParent.bBerlin)
                            {
                                versionState = 1;
                            }
                            else
                            {
                                versionState = (int)DrataTec.Function.Version.GetVersion(path, "V2024R01012024", "20240101", frmParent.Username, frmParent.Password, frmParent.MDWFile, ref strError);
                            }
                            if (versionState == 0)
                            {
                                versionState = (int)MessageBox.Show(this, "Dieses Projekt muss versionsangepasst werden!\r\nWollen Sie die Versionsanpassung jetzt starten?", "MELNOLIO-EVRATIX", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                if (versionState == (int)DialogResult.Yes)
                                {
                                    DrataTec.Function.Version.VersionsanpassungStarten(path, frmParent.Username, frmParent.Password, frmParent.MDWFile);
                                }
                                return;
                            }
                        }
                        if (Operators.CompareString(pass, "", false) != 0 && !MAllgemein.dwTP.GetPW(pass, false))
                        {
                            return;
                        }
                        ProjektPfad = path;
                        ProjektID = id;
                        ProjektPW = pass;
                        ProjektBez = item.Description;
                        OnProjectOpened(new EventArgs());
                        return;
                    }
                    MessageBox.Show(this, "Das ausgewählte Projekt ist aktuell nicht verfügbar!", "MELNOLIO-EVRATIX", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                MessageBox.Show(this, "Sie müssen ein Projekt auswählen", "MELNOLIO-EVRATIX", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void ProjectList_MouseClick(object sender, EventArgs e)
        {
            try
            {
                ProjectList.Focus();
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                using (var openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "Access-Datenbank (*.mdb)|*.mdb";
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        ProjektPfad = openFileDialog.FileName;
                        OnProjectOpened(null);
                    }
                }
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        internal void ProjectList_MouseClick(Object sender, MouseEventArgs e)
        {
        }

        private bool bViewer;

        private frmPWDlgFull frmParent;

        private string strSearchText;

        private Stopwatch SW;

        private DateTime StartDateTime;

        private void ProjectList_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int index = -1;
                if (ProjectList.Items.Count > 0)
                {
                    if (e.KeyChar == '\r')
                    {
                        int lastItem = ProjectList.Items.Count - 1;
                        for (int i = 0; i <= lastItem; i++)
                        {
                            if (ProjectList.Items[i].Selected)
                            {
                                index = i;
                                break;
                            }
                        }
                        if (index > -1) ProjectList_MouseDoubleClick(ProjectList.Items[index], new ProjectListItemEventArgs(ProjectList.Items[index].ID, RuntimeHelpers.GetObjectValue(ProjectList.Items[index].Tag)), null);
                    }
                    else if (e.KeyChar == '\b')
                    {
                        btnBack_Click(btnBack, new EventArgs());
                    }
                    else
                    {
                        var now = DateTime.Now;
                        var timeSpan = now - StartDateTime;
                        long elapsedMs = (long)Math.Round(timeSpan.TotalMilliseconds);
                        if (elapsedMs < 1000L)
                        {
                            StartDateTime = DateTime.Now;
                            strSearchText = strSearchText + Conversions.ToString(e.KeyChar);
                        }
                        else
                        {
                            StartDateTime = DateTime.Now;
                            strSearchText = Conversions.ToString(e.KeyChar);
                        }
                        int lastSelected = ProjectList.Items.Count - 1;
                        int i;
                        for (i = 0; i <= lastSelected; i++)
                        {
                            if (ProjectList.Items[i].Selected)
                            {
                                ProjectList.Items[i].Selected = false;
                            }
                        }
                        int lastSearched = ProjectList.Items.Count - 1;
                        for (i = 0; i <= lastSearched; i++)
                        {
                            if (Strings.LCase(ProjectList.Items[i].Header).StartsWith(Strings.LCase(strSearchText)))
                            {
                                ProjectList.Items[i].Selected = true;
                                ProjectList.ShowIndex = i;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void btnAnsicht_Click(object sender, EventArgs e)
        {
            try
            {
                string text = btnAnsicht.Tag.ToString();
                if (!(text == "1"))
                {
                    if (text == "2")
                    {
                        btnAnsicht.Tag = "1";
                        btnAnsicht.DefaultMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.view_default_16;
                        btnAnsicht.HoverMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.view_default_16;
                        ProjectList.Style = ProjectListStyle.Style1;
                    }
                }
                else
                {
                    btnAnsicht.Tag = "2";
                    btnAnsicht.DefaultMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.view_details_16;
                    btnAnsicht.HoverMode.ImageBox.Image = global::DrataTec.My.Resources.Resources.view_details_16;
                    ProjectList.Style = ProjectListStyle.Style2;
                }
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void FramePWDlgFullProject_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                OnProjectReturned(null);
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == Keys.Up || keyData == Keys.Down)
                {
                    if (ProjectList.Items.Count > 0)
                    {
                        int index = 0;
                        int lastItem = ProjectList.Items.Count - 1;
                        for (int i = 0; i <= lastItem; i++)
                        {
                            if (ProjectList.Items[i].Selected)
                            {
                                index = i;
                                break;
                            }
                        }
                        if (keyData == Keys.Up)
                        {
                            if (index - 1 >= 0)
                            {
                                ProjectList.Items[index].Selected = false;
                                ProjectList.Items[index - 1].Selected = true;
                                ProjectList.SetScrollBarValue(index - 1, false);
                            }
                        }
                        else if (keyData == Keys.Down && index + 1 < ProjectList.Items.Count)
                        {
                            ProjectList.Items[index].Selected = false;
                            ProjectList.Items[index + 1].Selected = true;
                            ProjectList.SetScrollBarValue(index + 1, true);
                        }
                    }
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
            return false;
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                int msg = m.Msg;
                if (msg == 132)
                {
                    m.Result = new IntPtr((int)DrataTec.Constants.Native.User32.HitControl.HTTRANSPARENT);
                    return;
                }
            }
            catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
            base.WndProc(ref m);
        }
    }
}
