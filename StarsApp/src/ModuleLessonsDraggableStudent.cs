/*
 * A bordered user control that shows one assignable-student row as stacked labels: name, course,
 * level, lesson count and dates. Mouse events from every child label are re-raised as the
 * control's own, so dragging or clicking anywhere on it behaves the same. Selected switches the
 * border to show selection.
 */
using System.ComponentModel;
using System.Windows.Forms;
using static SelnoVel.Stars.DataSets.ModuleClasses;

namespace SelnoVel.Stars
{
	public class ModuleLessonsDraggableStudent : UserControl
	{
		P_LIST_ASSIGNABLE_MODULE_STUDRow _P_LIST_ASSIGNABLE_MODULE_STUDRow;
		private Label labelStudentName;
		private Label labelModuleCount;
		private Label labelDates;
		private Label labelCourse;
		private Label labelLevel;
		private bool _selected = false;
		private IContainer components = null;

		/// <summary>
		/// Private, so every instance comes from the row constructor, which runs this first so the
		/// labels exist before the row setter fills them.
		/// </summary>
		private ModuleLessonsDraggableStudent()
		{
			InitializeComponent();
			PassThroughChildMouseEvents();
		}

		public ModuleLessonsDraggableStudent(P_LIST_ASSIGNABLE_MODULE_STUDRow P_LIST_ASSIGNABLE_MODULE_STUDRow)
			: this()
		{
			this.P_LIST_ASSIGNABLE_MODULE_STUDRow = P_LIST_ASSIGNABLE_MODULE_STUDRow;
		}

		public P_LIST_ASSIGNABLE_MODULE_STUDRow P_LIST_ASSIGNABLE_MODULE_STUDRow
		{
			get { return _P_LIST_ASSIGNABLE_MODULE_STUDRow; }
			// The labels are rebuilt only when a different row object is assigned. After the same
			// row's values change, RefreshData must be called instead.
			set { if (_P_LIST_ASSIGNABLE_MODULE_STUDRow != value) { _P_LIST_ASSIGNABLE_MODULE_STUDRow = value; PopulateFromRow(); } }
		}

		public bool Selected
		{
			get { return _selected; }
			set
			{
				if (_selected != value)
				{
					_selected = value;
					this.BorderStyle = _selected ? BorderStyle.Fixed3D : BorderStyle.FixedSingle;
				}
			}
		}

		private void PassThroughChildMouseEvents()
		{
			// Forward all the overrideable MouseEventHandlers for all recursive child controls so dragging and clicking works when on any child control.
			foreach (Control control in this.GetChildControlsRecursive())
			{
				// This runs once, after InitializeComponent, so it covers the child controls
				// present at that point.
				control.Click += (o, e) => OnClick(e);
				control.DoubleClick += (o, e) => OnDoubleClick(e);
				control.MouseCaptureChanged += (o, e) => OnMouseCaptureChanged(e);
				control.MouseClick += (o, e) => OnMouseClick(e);
				control.MouseDoubleClick += (o, e) => OnMouseDoubleClick(e);
				control.MouseDown += (o, e) => OnMouseDown(e);
				control.MouseHover += (o, e) => OnMouseHover(e);
				control.MouseMove += (o, e) => OnMouseMove(e);
				control.MouseUp += (o, e) => OnMouseUp(e);
				control.MouseWheel += (o, e) => OnMouseWheel(e);
			}
		}

		public void RefreshData()
		{
			PopulateFromRow();
		}

		/// <summary>
		/// When END_DATE is null, only "Starts" plus the start date is shown. A null
		/// CLASS_TYPE_DESC shows "(No Level)". TOTAL_MODULES of 0 means no limit: 3 assigned of 0
		/// gives "Lessons Assigned: 3/Unlimited".
		/// </summary>
		private void PopulateFromRow()
		{
			labelStudentName.Text = P_LIST_ASSIGNABLE_MODULE_STUDRow.STUD_NO_TEXT + " - " + Util.FormatName(P_LIST_ASSIGNABLE_MODULE_STUDRow.FNAME, P_LIST_ASSIGNABLE_MODULE_STUDRow.MNAME, P_LIST_ASSIGNABLE_MODULE_STUDRow.LNAME);
			labelCourse.Text = P_LIST_ASSIGNABLE_MODULE_STUDRow.COURSE_NAME;
			labelModuleCount.Text = "Lessons Assigned: " + P_LIST_ASSIGNABLE_MODULE_STUDRow.MODULES_ASSIGNED.ToString() + "/" + (P_LIST_ASSIGNABLE_MODULE_STUDRow.TOTAL_MODULES == 0 ? "Unlimited" : P_LIST_ASSIGNABLE_MODULE_STUDRow.TOTAL_MODULES.ToString());
			labelDates.Text = (P_LIST_ASSIGNABLE_MODULE_STUDRow.IsEND_DATENull() ? "Starts " + P_LIST_ASSIGNABLE_MODULE_STUDRow.ST_DATE.ToShortDateString() : P_LIST_ASSIGNABLE_MODULE_STUDRow.ST_DATE.ToShortDateString() + " - " + P_LIST_ASSIGNABLE_MODULE_STUDRow.END_DATE.ToShortDateString());
			labelLevel.Text = P_LIST_ASSIGNABLE_MODULE_STUDRow.IsCLASS_TYPE_DESCNull() ? "(No Level)" : P_LIST_ASSIGNABLE_MODULE_STUDRow.CLASS_TYPE_DESC;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out five 234-pixel labels at heights 0, 24, 47, 70 and 93 in a 240x120 box with a
		/// single border.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelStudentName = new System.Windows.Forms.Label();
			this.labelModuleCount = new System.Windows.Forms.Label();
			this.labelDates = new System.Windows.Forms.Label();
			this.labelCourse = new System.Windows.Forms.Label();
			this.labelLevel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// labelStudentName
			// 
			this.labelStudentName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
			this.labelStudentName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStudentName.Location = new System.Drawing.Point(3, 0);
			this.labelStudentName.Name = "labelStudentName";
			this.labelStudentName.Size = new System.Drawing.Size(234, 26);
			this.labelStudentName.TabIndex = 0;
			this.labelStudentName.Text = "Student Name";
			this.labelStudentName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// labelModuleCount
			//
			this.labelModuleCount.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
			this.labelModuleCount.Location = new System.Drawing.Point(3, 70);
			this.labelModuleCount.Name = "labelModuleCount";
			this.labelModuleCount.Size = new System.Drawing.Size(234, 23);
			this.labelModuleCount.TabIndex = 1;
			this.labelModuleCount.Text = "Lessons Assigned: 30/50";
			//
			// labelDates
			//
			this.labelDates.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
			this.labelDates.Location = new System.Drawing.Point(3, 93);
			this.labelDates.Name = "labelDates";
			this.labelDates.Size = new System.Drawing.Size(234, 23);
			this.labelDates.TabIndex = 1;
			this.labelDates.Text = "12/12/1212 - 12/12/1212";
			//
			// labelCourse
			//
			this.labelCourse.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
			this.labelCourse.Location = new System.Drawing.Point(3, 24);
			this.labelCourse.Name = "labelCourse";
			this.labelCourse.Size = new System.Drawing.Size(234, 23);
			this.labelCourse.TabIndex = 1;
			this.labelCourse.Text = "Full Time Scheduled";
			//
			// labelLevel
			//
			this.labelLevel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
			this.labelLevel.Location = new System.Drawing.Point(3, 47);
			this.labelLevel.Name = "labelLevel";
			this.labelLevel.Size = new System.Drawing.Size(234, 23);
			this.labelLevel.TabIndex = 1;
			this.labelLevel.Text = "Full Time Scheduled";
			//
			// ModuleLessonsDraggableStudent
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.labelDates);
			this.Controls.Add(this.labelLevel);
			this.Controls.Add(this.labelCourse);
			this.Controls.Add(this.labelModuleCount);
			this.Controls.Add(this.labelStudentName);
			this.Name = "ModuleLessonsDraggableStudent";
			this.Size = new System.Drawing.Size(240, 120);
			this.ResumeLayout(false);

		}
	}
}
