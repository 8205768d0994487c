/*
 * A user control that pairs a 13×13 picture box with a link label, and both forward clicks to the
 * control's own Click event. Setting ActionStyle to a preset fills in Text, Name and Image from
 * the resources through OnActionStyleChanged. Setting Image builds a grey copy in
 * MakeDisabledImage, and OnEnabledChanged swaps the picture box between the two copies. Text
 * changes are copied into the label by OnTextChanged. Every constructor chains to the
 * parameterless one, so InitializeComponent creates the child controls before any property setter
 * touches them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars
{
	/// <summary>
	/// A small icon followed by a link label; clicking either one raises Click.
	/// </summary>
	public class ActionButton : System.Windows.Forms.UserControl
	{
		#region Private components

		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.PictureBox pictureBox1;


		/// <summary>
		/// Starts as Custom to match the DefaultValue attribute, so no preset text or image is
		/// applied unless a style is set.
		/// </summary>
		private ActionButtonStyle _style = ActionButtonStyle.Custom;

		#endregion



		#region Constructors

		public ActionButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Going through the ActionStyle setter runs the preset switch, so this overload sets Text,
		/// Name and Image in one step unless the style is Custom.
		/// </summary>
		public ActionButton(ActionButtonStyle ActionStyle) : this()
		{
			this.ActionStyle = ActionStyle;

		}


		/// <summary>
		/// Name is given the same string as Text, so new ActionButton("Print") has Text "Print" and
		/// Name "Print".
		/// </summary>
		public ActionButton(String Text) : this()
		{
			this.Text = Text;
			this.Name = Text;
		}


		public ActionButton(String Name,String Text) : this()
		{
			this.Text = Text;
			this.Name = Name;
		}


		/// <summary>
		/// The chained constructor sets Text and Name first, then the image and its grey copy are
		/// set here.
		/// </summary>
		public ActionButton(String Text, Image Image) : this(Text)
		{
			this.Image = Image;

		}

		#endregion


		#region EventHandlers


		/// <summary>
		/// Specifies the nornal state image of this button (disabled image is constructed automatically).
		/// </summary>
		public System.Drawing.Image Image
		{
			get { return enabledImage; }
			set
			{
				enabledImage = value;
				// A grey copy is made on every image change, so the disabled look always matches
				// the current image.
				MakeDisabledImage();
				// Choosing by the current Enabled state means an image assigned while the control
				// is disabled appears grey at once.
				this.pictureBox1.Image = this.Enabled ? enabledImage : disabledImage;
			}
		}

		/// <summary>
		/// The label is updated before the base call raises TextChanged, so handlers of that event
		/// already see the new label text.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			this.linkLabel1.Text = this.Text;
			base.OnTextChanged (e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			// If no image was ever set, both fields are null and the picture box is left empty in
			// either state.
			this.pictureBox1.Image = this.Enabled ? enabledImage : disabledImage;
			base.OnEnabledChanged (e);
		}

		#endregion


		#region Properties

		[DefaultValue(ActionButtonStyle.Custom)]
		public ActionButtonStyle ActionStyle
		{
			get
			{
				return _style;
			}
			set
			{
				// There is no equality check, so assigning the current style again reruns the
				// switch and raises ActionStyleChanged again.
				_style = value;
				OnActionStyleChanged(EventArgs.Empty);
			}
		}
		#endregion

		#region Events handlers

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Only a left click on the link raises Click.
			if(e.Button == System.Windows.Forms.MouseButtons.Left) this.OnClick(EventArgs.Empty);
		}

		/// <summary>
		/// Unlike the link, the picture box forwards any click without checking the mouse button
		/// and passes its own EventArgs on.
		/// </summary>
		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			this.OnClick(e);
		}

		/// <summary>
		/// Raises Click through the same OnClick path that user clicks take.
		/// </summary>
		public void PerformClick(){
			this.OnClick(EventArgs.Empty);

		}





		#endregion


		#region Events


		public event EventHandler ActionStyleChanged;
		/// <summary>
		/// Each preset sets Text, Name and Image. Custom changes none of them. The event is raised
		/// after the switch in every case.
		/// </summary>
		private void OnActionStyleChanged(EventArgs e)
		{

			switch(_style)
			{
				case ActionButtonStyle.Search:
					this.Text = "Search";
					this.Name = "Search";
					// Each preset assigns through the Image setter, so the grey copy is rebuilt,
					// and the picture box stretches the resource to 13×13.
					this.Image = Resources.SEARCH_16;
					break;

				case ActionButtonStyle.Modify:
					this.Text = "Modify";
					this.Name = "Modify";
					this.Image = Resources.MODIFY_16;
					break;

				case ActionButtonStyle.New:
					this.Text = "New";
					this.Name = "New";
					this.Image = Resources.NEW_16;
					break;

				case ActionButtonStyle.QuickPrint:
					this.Text = "Quick Print";
					this.Name = "QuickPrint";
					this.Image = Resources.QUICKPRINT_16;
					break;

				case ActionButtonStyle.PDF:
					this.Text = "PDF";
					this.Name = "PDF";
					this.Image = Resources.PDFMERGE_16;
					break;

				case ActionButtonStyle.Excel :
					this.Text = "Excel";
					this.Name = "Excel";
					this.Image = Resources.EXCELMERGE_16;
					break;

				case ActionButtonStyle.Word:
					this.Text = "Word";
					this.Name = "Word";
					this.Image = Resources.WORDMERGE_16;
					break;

				case ActionButtonStyle.Refresh:
					this.Text = "Refresh";
					this.Name = "Refresh";
					this.Image = Resources.REFRESH_16;
					break;


				case ActionButtonStyle.Go :
					this.Text = "Go";
					this.Name = "Go";
					this.Image = Resources.arrow_tail;
					break;

				case ActionButtonStyle.ViewModify :
					this.Text = "View/Modify";
					this.Name = "ViewModify";
					this.Image = Resources.VIEWMODIFY_16;
					break;

				case ActionButtonStyle.View :
					this.Text = "View";
					this.Name = "View";
					this.Image = Resources.VIEW_16;
					break;

				case ActionButtonStyle.Save :
					this.Text = "Save";
					this.Name = "Save";
					this.Image = Resources.SAVE_16;
					break;

				case ActionButtonStyle.Cancel :
					this.Text = "Cancel";
					this.Name = "Cancel";
					this.Image = Resources.CANCEL_16;
					break;

				case ActionButtonStyle.Add:
					this.Text = "Add";
					this.Name = "Add";
					this.Image = Resources.ADD_16;
					break;

				case ActionButtonStyle.Delete:
					this.Text = "Delete";
					this.Name = "Delete";
					this.Image = Resources.DELETE_16;
					break;

				case ActionButtonStyle.SendMail:
					this.Text = "Send Mail";
					this.Name = "SendMail";
					this.Image = Resources.mail_write_48;
					break;

			}

			// Copying the delegate to a local before the null check keeps a handler being removed
			// between the check and the call from causing a null reference.
			EventHandler handler = ActionStyleChanged;
			if (handler != null) handler(this, e);

		}


		#endregion

		#region Private functions

		private System.Drawing.Image disabledImage;
		private System.Drawing.Image enabledImage;

		private void MakeDisabledImage()
		{
			// A null image clears the grey copy too, so both states show nothing.
			if (enabledImage == null)
			{
				disabledImage = null;
				return;
			}
			// The Bitmap constructor makes a separate copy, so the greyscale pass changes only
			// disabledImage and leaves the enabled image untouched.
			disabledImage = new Bitmap(enabledImage);
			// Every output channel receives the same weighted luminance sum of red, green and
			// blue, 0.299, 0.587 and 0.114. Alpha is unchanged.
			ColorMatrix matrix = new ColorMatrix(new float[][]
				{
					new float[] {.299f,.299f,.299f,0,0},
					new float[] {.587f,.587f,.587f,0,0},
					new float[] {.114f,.114f,.114f,0,0},
					new float[] {0,0,0,1,0},
					new float[] {0,0,0,0,0} });
			ImageAttributes imageAttributes = new ImageAttributes();
			imageAttributes.SetColorMatrix(matrix);
			using(Graphics g = Graphics.FromImage(disabledImage))
			{
				// The bitmap is drawn back onto itself through the matrix, which turns the copy
				// grey in place.
				g.DrawImage(disabledImage,new Rectangle(0,0, disabledImage.Width,disabledImage.Height),0,0,disabledImage.Width,disabledImage.Height,GraphicsUnit.Pixel,imageAttributes);
			}
		}

		#endregion

		#region Component Designer generated code


		protected override void Dispose( bool disposing )
		{
			// Only the designer's components container is released here, and it stays null unless
			// the designer adds components.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// The label sits at x = 19, which is the 13-pixel picture plus the 3-pixel margins on
		/// either side, and AutoSize lets the control grow as the label text gets longer.
		/// </summary>
		private void InitializeComponent()
		{
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkLabel1.Location = new System.Drawing.Point(19, 0);
			this.linkLabel1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(0, 13);
			this.linkLabel1.TabIndex = 0;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(13, 13);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// ActionButton
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.linkLabel1);
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Name = "ActionButton";
			this.Size = new System.Drawing.Size(19, 13);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		#endregion


	}
}
