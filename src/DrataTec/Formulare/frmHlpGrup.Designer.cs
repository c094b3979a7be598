using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Function;
using DrataTec.Model;
using DrataTec.Constants;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BorderStyle = System.Windows.Forms.BorderStyle;

namespace DrataTec.Formulare
{
    [DesignerGenerated()]
    internal partial class frmHlpGrup : Form
    {
        private IContainer components;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHlpGrup));
            cmdUebernahme = new Button();
            lblHinweis = new Label();
            dgList = new Controls.AdvancedDataGridView();
            colVorh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgList).BeginInit();
            SuspendLayout();
            // 
            // cmdUebernahme
            // 
            cmdUebernahme.Location = new System.Drawing.Point(363, 383);
            cmdUebernahme.Name = "cmdUebernahme";
            cmdUebernahme.Size = new System.Drawing.Size(91, 23);
            cmdUebernahme.TabIndex = 1;
            cmdUebernahme.Text = "Ü&bernahme";
            cmdUebernahme.UseVisualStyleBackColor = true;
            // 
            // lblHinweis
            // 
            lblHinweis.AutoSize = true;
            lblHinweis.BackColor = Color.White;
            lblHinweis.Font = new Font("Segoe UI", 14.0f);
            lblHinweis.Location = new System.Drawing.Point(75, 186);
            lblHinweis.Name = "lblHinweis";
            lblHinweis.Size = new System.Drawing.Size(195, 25);
            lblHinweis.TabIndex = 2;
            lblHinweis.Text = "Liste wird aufgebaut...";
            lblHinweis.Visible = false;
            // 
            // dgList
            // 
            dgList.AllowUserToAddRows = false;
            dgList.AllowUserToDeleteRows = false;
            dgList.AllowUserToOrderColumns = true;
            dgList.AllowUserToResizeColumns = false;
            dgList.AllowUserToResizeRows = false;
            dgList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgList.BackgroundColor = Color.White;
            dgList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dgList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgList.Columns.AddRange(new DataGridViewColumn[] { colVorh });
            dgList.GridColor = Color.LightGray;
            dgList.Location = new System.Drawing.Point(12, 12);
            dgList.Name = "dgList";
            dgList.RowHeadersVisible = false;
            dgList.Size = new System.Drawing.Size(333, 394);
            dgList.TabIndex = 3;
            // 
            // colVorh
            // 
            colVorh.HeaderText = "vorh. Einträge";
            colVorh.Name = "colVorh";
            colVorh.ReadOnly = true;
            // 
            // frmHlpGrup
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(466, 418);
            Controls.Add(lblHinweis);
            Controls.Add(cmdUebernahme);
            Controls.Add(dgList);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(482, 457);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(482, 457);
            Name = "frmHlpGrup";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Eingabeunterstützung";
            ((System.ComponentModel.ISupportInitialize)dgList).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual Button cmdUebernahme
        {
            get
            {
                return _cmdUebernahme;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_cmdUebernahme != null)
                {
                    _cmdUebernahme.Click -= cmdUebernahme_Click;
                }

                _cmdUebernahme = value;
                if (_cmdUebernahme != null)
                {
                    _cmdUebernahme.Click += cmdUebernahme_Click;
                }
            }
        }

        private Button _cmdUebernahme;
        internal virtual Label lblHinweis
        {
            get
            {
                return _lblHinweis;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblHinweis = value;
            }
        }

        private Label _lblHinweis;
        internal virtual Controls.AdvancedDataGridView dgList
        {
            get
            {
                return _dgList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_dgList != null)
                {
                    _dgList.CellDoubleClick -= lvwInhalte_DoubleClick;
                }

                _dgList = value;
                if (_dgList != null)
                {
                    _dgList.CellDoubleClick += lvwInhalte_DoubleClick;
                }
            }
        }

        private Controls.AdvancedDataGridView _dgList;
        internal virtual DataGridViewTextBoxColumn colVorh
        {
            get
            {
                return _colVorh;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colVorh = value;
            }
        }

        private DataGridViewTextBoxColumn _colVorh;
    }
}
