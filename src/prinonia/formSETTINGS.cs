/*
 * Shows four checkboxes whose states are stored in the registry through registry_helper, one key
 * per checkbox, picked from the regArr setting by the checkbox's TabIndex. The constructor loads
 * the states, OK writes them and also sets or clears start-up for the application name, and a user
 * close reloads them from the registry. Cancel and Escape therefore drop unsaved changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace prinonia
{
    public class formSETTINGS : Form
    {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chckAutoStart;
        private System.Windows.Forms.CheckBox chckUpdateInfo;
        private System.Windows.Forms.CheckBox chckBalloonTip;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cnl;
        private registry_helper registryHelper;
        private System.Windows.Forms.Label footer;
        private System.Windows.Forms.CheckBox chckMinimized;


        /// <summary>
        /// The states are read here once, so the form first opens with the saved values.
        /// </summary>
        public formSETTINGS()
        {
            InitializeComponent();

            registryHelper = new registry_helper();

            get_check_boxes_registry();

        }

        //Event handlers

        private void btn_Cnl_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saving happens before Close, since the close handler reloads the checkboxes from the
        /// registry.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            set_check_boxes_registry();

            Close();
        }

        //Helper functions

        private void set_check_boxes_registry()
        {
            // Only direct children of the form are visited, and TabIndex doubles as the index into
            // regArr: AutoStart 0, Minimized 1, BalloonTip 2 and UpdateInfo 3 map to the first
            // four entries, so changing the tab order changes which key each checkbox uses.
            foreach (Control control in this.Controls)
            {
                if (control is CheckBox)
                {
                    if ((control as CheckBox).Checked == true)
                    {
                        // States are stored as the strings true and false.
                        registryHelper.write_registry(Properties.Settings.Default.regArr[control.TabIndex], "true");
                    }
                    else
                    {
                        registryHelper.write_registry(Properties.Settings.Default.regArr[control.TabIndex], "false");

                    }

                }


            }

            // Auto-start is applied a second time through set_startup, after its plain value was
            // written in the loop.
            if (chckAutoStart.Checked == true)
            {
                registryHelper.set_startup(Properties.Settings.Default.appName, true);
            }
            else
            {
                registryHelper.set_startup(Properties.Settings.Default.appName, false);
            }
        }

        private void get_check_boxes_registry()
        {
            foreach (Control control in this.Controls)
            {
                if (control is CheckBox)
                {
                    // Only the exact string true checks a box; any other value returned, including
                    // for a missing key, leaves it unchecked.
                    if (registryHelper.read_registry(Properties.Settings.Default.regArr[control.TabIndex]) == "true")
                    {
                        (control as CheckBox).Checked = true;
                    }
                    else
                    {
                        (control as CheckBox).Checked = false;

                    }

                }


            }
        }

        private void formSETTINGS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user is cancelled and the form is only hidden, so the same instance
            // can be shown again. Because of this, Close() from OK, Cancel or Escape only hides the
            // form, and the checkboxes are read back so that unsaved changes are dropped. An
            // application exit or Windows shutdown closes it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
                get_check_boxes_registry();
            }
        }

        private void formSETTINGS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()

        {
            this.chckAutoStart = new System.Windows.Forms.CheckBox();
            this.chckUpdateInfo = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cnl = new System.Windows.Forms.Button();
            this.footer = new System.Windows.Forms.Label();
            this.chckBalloonTip = new System.Windows.Forms.CheckBox();
            this.chckMinimized = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chckAutoStart
            // 
            this.chckAutoStart.AutoSize = true;
            this.chckAutoStart.Location = new System.Drawing.Point(137, 80);
            this.chckAutoStart.Name = "chckAutoStart";
            this.chckAutoStart.Size = new System.Drawing.Size(176, 17);
            this.chckAutoStart.TabIndex = 0;
            this.chckAutoStart.Text = "Uruchamiaj przy starcie systemu";
            this.chckAutoStart.UseVisualStyleBackColor = true;
            // 
            // chckUpdateInfo
            // 
            this.chckUpdateInfo.AutoSize = true;
            this.chckUpdateInfo.Location = new System.Drawing.Point(137, 203);
            this.chckUpdateInfo.Name = "chckUpdateInfo";
            this.chckUpdateInfo.Size = new System.Drawing.Size(165, 17);
            this.chckUpdateInfo.TabIndex = 3;
            this.chckUpdateInfo.Text = "Powiadamiaj o aktualizacjach";
            this.chckUpdateInfo.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(306, 261);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(63, 27);
            this.btn_OK.TabIndex = 10;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cnl
            // 
            this.btn_Cnl.Location = new System.Drawing.Point(375, 261);
            this.btn_Cnl.Name = "btn_Cnl";
            this.btn_Cnl.Size = new System.Drawing.Size(63, 27);
            this.btn_Cnl.TabIndex = 11;
            this.btn_Cnl.Text = "Anuluj";
            this.btn_Cnl.UseVisualStyleBackColor = false;
            this.btn_Cnl.Click += new System.EventHandler(this.btn_Cnl_Click);
            // 
            // footer
            // 
            this.footer.AutoSize = true;
            this.footer.Location = new System.Drawing.Point(24, 238);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(0, 13);
            this.footer.TabIndex = 5;
            // 
            // chckBalloonTip
            // 
            this.chckBalloonTip.AutoSize = true;
            this.chckBalloonTip.Location = new System.Drawing.Point(137, 162);
            this.chckBalloonTip.Name = "chckBalloonTip";
            this.chckBalloonTip.Size = new System.Drawing.Size(167, 17);
            this.chckBalloonTip.TabIndex = 2;
            this.chckBalloonTip.Text = "Powiadamiaj o zmianie utworu";
            this.chckBalloonTip.UseVisualStyleBackColor = true;
            // 
            // chckMinimized
            // 
            this.chckMinimized.AutoSize = true;
            this.chckMinimized.Location = new System.Drawing.Point(137, 121);
            this.chckMinimized.Name = "chckMinimized";
            this.chckMinimized.Size = new System.Drawing.Size(159, 17);
            this.chckMinimized.TabIndex = 1;
            this.chckMinimized.Text = "Uruchamiaj zminimalizowany";
            this.chckMinimized.UseVisualStyleBackColor = true;
            // 
            // formSETTINGS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(450, 300);
            this.Controls.Add(this.chckMinimized);
            this.Controls.Add(this.chckBalloonTip);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.btn_Cnl);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.chckUpdateInfo);
            this.Controls.Add(this.chckAutoStart);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = global::prinonia.Properties.Resources.rmfonicoall;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSETTINGS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ObtaNia - Ustawienia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formSETTINGS_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formSETTINGS_KeyDown);

            this.ResumeLayout(false);
            this.PerformLayout();

        }
    
        #endregion

    }



}
