/*
 * A user control that groups two incremental motion controls inside one group box. Setting Device
 * hands the same device to both inner controls, and SetDefaultValues resets both. SetEnabled
 * switches the whole group box on or off and may be called from any thread, because it marshals
 * onto the UI thread when needed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelrevan.ESP301.CommonApplet.AppletToolBox;
using Pelrevan.ESP301.AppletFormInterface;

namespace Pelrevan.ESP301.AppletToolBox
{
    public class IncrementalMotionGroupControl : UserControl
    {
        #region Member variables

        IMoveableDeviceInterface m_device;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxIMotion;
        private Pelrevan.ESP301.AppletToolBox.Controls.IncrementalMotionControl incrementalMotionControl1;
        private Pelrevan.ESP301.AppletToolBox.Controls.IncrementalMotionControl incrementalMotionControl2;

        #endregion

        #region Properties

        /// <summary>
        /// The setter forwards the device to both inner controls before storing it. A null value is
        /// passed on in the same way, just as the designer code does at start.
        /// </summary>
        public IMoveableDeviceInterface Device
        {
            get { return m_device; }
            set
            {
                incrementalMotionControl1.Device = value;
                incrementalMotionControl2.Device = value;
                m_device = value;
            }
        }
        #endregion

        #region Constructor

        public IncrementalMotionGroupControl()
        {
            InitializeComponent();
        }

        public void SetDefaultValues()
        {
            incrementalMotionControl1.SetDefaultValues();
            incrementalMotionControl2.SetDefaultValues();
        }

        #endregion


        #region Public member functions

        public void SetEnabled(Boolean value)
        {
            SetGroupBoxIMotionEnable(value);
        }

        private delegate void SetGroupBoxIMotionEnableCallback(bool bEnabled);
        private void SetGroupBoxIMotionEnable(Boolean bEnabled)
        {
            // When called off the UI thread, the method re-invokes itself through Invoke, which
            // blocks the caller until the UI thread has applied the value.
            if (this.groupBoxIMotion.InvokeRequired)
            {
                SetGroupBoxIMotionEnableCallback d = new SetGroupBoxIMotionEnableCallback(SetGroupBoxIMotionEnable);
                this.Invoke(d, new object[] { bEnabled });
            }
            else
            {
                this.groupBoxIMotion.Enabled = bEnabled;
            }
        }




        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: control 1 sits on the left and control 2, numbered "2", on the right.
        /// Both have no device until Device is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxIMotion = new System.Windows.Forms.GroupBox();
            this.incrementalMotionControl2 = new Pelrevan.ESP301.AppletToolBox.Controls.IncrementalMotionControl();
            this.incrementalMotionControl1 = new Pelrevan.ESP301.AppletToolBox.Controls.IncrementalMotionControl();
            this.groupBoxIMotion.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxIMotion
            // 
            this.groupBoxIMotion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxIMotion.Controls.Add(this.incrementalMotionControl2);
            this.groupBoxIMotion.Controls.Add(this.incrementalMotionControl1);
            this.groupBoxIMotion.Location = new System.Drawing.Point(0, 0);
            this.groupBoxIMotion.Name = "groupBoxIMotion";
            this.groupBoxIMotion.Size = new System.Drawing.Size(378, 47);
            this.groupBoxIMotion.TabIndex = 11;
            this.groupBoxIMotion.TabStop = false;
            this.groupBoxIMotion.Text = "Incremental Motion / PR-Move Relative";
            // 
            // incrementalMotionControl2
            // 
            this.incrementalMotionControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.incrementalMotionControl2.Device = null;
            this.incrementalMotionControl2.Location = new System.Drawing.Point(187, 17);
            this.incrementalMotionControl2.Name = "incrementalMotionControl2";
            this.incrementalMotionControl2.Number = "2";
            this.incrementalMotionControl2.Size = new System.Drawing.Size(151, 24);
            this.incrementalMotionControl2.TabIndex = 12;
            // 
            // incrementalMotionControl1
            // 
            this.incrementalMotionControl1.Device = null;
            this.incrementalMotionControl1.Location = new System.Drawing.Point(15, 17);
            this.incrementalMotionControl1.Name = "incrementalMotionControl1";
            this.incrementalMotionControl1.Size = new System.Drawing.Size(151, 24);
            this.incrementalMotionControl1.TabIndex = 11;
            // 
            // IncrementalMotionGroupControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBoxIMotion);
            this.Name = "IncrementalMotionGroupControl";
            this.Size = new System.Drawing.Size(378, 49);
            this.groupBoxIMotion.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
