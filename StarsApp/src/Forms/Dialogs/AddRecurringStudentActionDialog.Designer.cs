using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
   partial class AddRecurringStudentActionDialog
   {
      private IContainer components = null;

      protected override void Dispose( bool disposing )
      {
         if ( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         labelClassDesc = new Label();
         labelStudentDesc = new Label();
         linkWhatIsAutoAdd = new LinkLabel();
         buttonCancel = new Button();
         buttonOK = new Button();
         radioAddThis = new RadioButton();
         radioAddFuture = new RadioButton();
         radioAddUntil = new RadioButton();
         dateAddUntil = new DateTimePicker();
         label1 = new Label();
         etchedLine1 = new EtchedLine();
         SuspendLayout();
         //
         // labelClassDesc
         //
         labelClassDesc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         labelClassDesc.Font = new Font( "Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         labelClassDesc.Location = new Point( 13, 9 );
         labelClassDesc.Margin = new Padding( 4, 0, 4, 0 );
         labelClassDesc.Name = "labelClassDesc";
         labelClassDesc.Size = new Size( 649, 47 );
         labelClassDesc.TabIndex = 0;
         //
         // labelStudentDesc
         //
         labelStudentDesc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         labelStudentDesc.Font = new Font( "Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         labelStudentDesc.Location = new Point( 13, 56 );
         labelStudentDesc.Margin = new Padding( 4, 0, 4, 0 );
         labelStudentDesc.Name = "labelStudentDesc";
         labelStudentDesc.Size = new Size( 649, 47 );
         labelStudentDesc.TabIndex = 0;
         this.linkWhatIsAutoAdd.AutoSize = true;
         this.linkWhatIsAutoAdd.Location = new System.Drawing.Point(364, 165);
         this.linkWhatIsAutoAdd.Name = "linkWhatIsAutoAdd";
         this.linkWhatIsAutoAdd.Size = new System.Drawing.Size(89, 17);
         this.linkWhatIsAutoAdd.TabIndex = 6;
         this.linkWhatIsAutoAdd.TabStop = true;
         this.linkWhatIsAutoAdd.Text = "What is this?";
         this.linkWhatIsAutoAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWhatIsAutoAdd_LinkClicked);
         //
         // buttonCancel
         //
         buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         buttonCancel.DialogResult = DialogResult.Cancel;
         buttonCancel.Location = new System.Drawing.Point(562, 303);
         buttonCancel.Margin = new System.Windows.Forms.Padding(4);
         buttonCancel.Name = "buttonCancel";
         buttonCancel.Size = new System.Drawing.Size(100, 28);
         buttonCancel.TabIndex = 5;
         buttonCancel.Text = "C&ancel";
         buttonCancel.UseVisualStyleBackColor = true;
         buttonCancel.Click += buttonCancel_Click;
         //
         // buttonOK
         //
         buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         buttonOK.Location = new System.Drawing.Point(454, 303);
         buttonOK.Margin = new System.Windows.Forms.Padding(4);
         buttonOK.Name = "buttonOK";
         buttonOK.Size = new System.Drawing.Size(100, 28);
         buttonOK.TabIndex = 4;
         buttonOK.Text = "&OK";
         buttonOK.UseVisualStyleBackColor = true;
         buttonOK.Click += buttonOK_Click;
         //
         // radioAddThis
         //
         radioAddThis.AutoSize = true;
         radioAddThis.Font = new Font( "Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         radioAddThis.Location = new Point( 136, 190 );
         radioAddThis.Name = "radioAddThis";
         radioAddThis.Size = new Size( 213, 24 );
         radioAddThis.TabIndex = 1;
         radioAddThis.Text = "Add to &this instance only";
         radioAddThis.UseVisualStyleBackColor = true;
         //
         // radioAddFuture
         //
         radioAddFuture.AutoSize = true;
         radioAddFuture.Checked = true;
         radioAddFuture.Font = new Font( "Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         radioAddFuture.Location = new Point( 136, 160 );
         radioAddFuture.Name = "radioAddFuture";
         radioAddFuture.Size = new Size( 224, 24 );
         radioAddFuture.TabIndex = 0;
         radioAddFuture.TabStop = true;
         radioAddFuture.Text = "Automatically &fill schedule";
         radioAddFuture.UseVisualStyleBackColor = true;
         radioAddFuture.SizeChanged += radioAddFuture_SizeChanged;
         //
         // radioAddUntil
         //
         radioAddUntil.AutoSize = true;
         radioAddUntil.Font = new Font( "Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         radioAddUntil.Location = new Point( 136, 220 );
         radioAddUntil.Name = "radioAddUntil";
         radioAddUntil.Size = new Size( 182, 24 );
         radioAddUntil.TabIndex = 2;
         radioAddUntil.Text = "Add to classes &until:";
         radioAddUntil.UseVisualStyleBackColor = true;
         radioAddUntil.CheckedChanged += radioAddUntil_CheckedChanged;
         radioAddUntil.SizeChanged += radioAddUntil_SizeChanged;
         //
         // dateAddUntil
         //
         dateAddUntil.Font = new Font( "Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         dateAddUntil.Format = DateTimePickerFormat.Short;
         dateAddUntil.Location = new Point( 324, 220 );
         dateAddUntil.Name = "dateAddUntil";
         dateAddUntil.Size = new Size( 136, 27 );
         dateAddUntil.TabIndex = 3;
         dateAddUntil.ValueChanged += dateAddUntil_ValueChanged;
         //
         // label1
         //
         label1.AutoSize = true;
         label1.Font = new Font( "Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
         label1.Location = new Point( 13, 119 );
         label1.Margin = new Padding( 4, 0, 4, 0 );
         label1.Name = "label1";
         label1.Size = new Size( 208, 20 );
         label1.TabIndex = 13;
         label1.Text = "What would you like to do?";
         //
         // etchedLine1
         //
         etchedLine1.DarkColor = SystemColors.ControlDark;
         etchedLine1.LightColor = SystemColors.ControlLightLight;
         etchedLine1.Location = new Point( 17, 106 );
         etchedLine1.Name = "etchedLine1";
         etchedLine1.Size = new Size( 645, 10 );
         etchedLine1.TabIndex = 14;
         etchedLine1.Text = "etchedLine1";
         //
         // AddRecurringStudentActionDialog
         //
         AcceptButton = buttonOK;
         AutoScaleDimensions = new SizeF( 8F, 16F );
         AutoScaleMode = AutoScaleMode.Font;
         CancelButton = buttonCancel;
         ClientSize = new Size( 675, 344 );
         Controls.Add(this.linkWhatIsAutoAdd);
         Controls.Add( label1 );
         Controls.Add( dateAddUntil );
         Controls.Add( radioAddUntil );
         Controls.Add( radioAddFuture );
         Controls.Add( radioAddThis );
         Controls.Add( buttonCancel );
         Controls.Add( buttonOK );
         Controls.Add( labelStudentDesc );
         Controls.Add( labelClassDesc );
         Controls.Add(etchedLine1);
         FormBorderStyle = FormBorderStyle.FixedDialog;
         Margin = new Padding( 4 );
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "AddRecurringStudentActionDialog";
         ShowIcon = false;
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterParent;
         Text = "Add Student";
         ResumeLayout( false );
         PerformLayout();
      }

      #endregion

      private Label labelClassDesc;
      private Label labelStudentDesc;
      private LinkLabel linkWhatIsAutoAdd;
      private Button buttonCancel;
      private Button buttonOK;
      private RadioButton radioAddThis;
      private RadioButton radioAddFuture;
      private RadioButton radioAddUntil;
      private DateTimePicker dateAddUntil;
      private Label label1;
      private EtchedLine etchedLine1;
   }
}
