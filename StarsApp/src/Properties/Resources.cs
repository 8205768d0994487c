namespace SelnoVel.Stars.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    System.Resources.ResourceManager manager = new PlaceholderResourceManager("SelnoVel.Stars.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap AboutImage
        {
            get
            {
                object obj2 = ResourceManager.GetObject("AboutImage", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap accepted_48
        {
            get
            {
                object obj2 = ResourceManager.GetObject("accepted_48", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap ADD_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("ADD_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap arrow_left_48
        {
            get
            {
                object obj2 = ResourceManager.GetObject("arrow_left_48", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap arrow_right_48
        {
            get
            {
                object obj2 = ResourceManager.GetObject("arrow_right_48", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap arrow_tail
        {
            get
            {
                object obj2 = ResourceManager.GetObject("arrow_tail", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap BLANK_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("BLANK_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap Blocnote_64
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Blocnote_64", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap CANCEL_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("CANCEL_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap cancel_48
        {
            get
            {
                object obj2 = ResourceManager.GetObject("cancel_48", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap checkmark
        {
            get
            {
                object obj2 = ResourceManager.GetObject("checkmark", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap collapse_button
        {
            get
            {
                object obj2 = ResourceManager.GetObject("collapse_button", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap collapse_button_mouseover
        {
            get
            {
                object obj2 = ResourceManager.GetObject("collapse_button_mouseover", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap Critical
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Critical", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap cross
        {
            get
            {
                object obj2 = ResourceManager.GetObject("cross", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap DELETE_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("DELETE_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap EXCELMERGE_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("EXCELMERGE_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap expand_button
        {
            get
            {
                object obj2 = ResourceManager.GetObject("expand_button", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap expand_button_mouseover
        {
            get
            {
                object obj2 = ResourceManager.GetObject("expand_button_mouseover", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap Folder_files_64
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Folder_files_64", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap home_48
        {
            get
            {
                object obj2 = ResourceManager.GetObject("home_48", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap Information
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Information", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap loading_animation
        {
            get
            {
                object obj2 = ResourceManager.GetObject("loading_animation", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap Lock_64
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Lock_64", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap mail_write_48
        {
            get
            {
                object obj2 = ResourceManager.GetObject("mail_write_48", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static string MAIN
        {
            get
            {
                return ResourceManager.GetString("MAIN", resourceCulture);
            }
        }

        internal static System.Drawing.Icon mainicon
        {
            get
            {
                object obj2 = ResourceManager.GetObject("mainicon", resourceCulture);
                return (System.Drawing.Icon) obj2;
            }
        }

        internal static System.Drawing.Bitmap MODIFY_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("MODIFY_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap NEW_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("NEW_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap no_count_absence
        {
            get
            {
                object obj2 = ResourceManager.GetObject("no_count_absence", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap paper_content_chart_48
        {
            get
            {
                object obj2 = ResourceManager.GetObject("paper_content_chart_48", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap paper_content_pencil_48
        {
            get
            {
                object obj2 = ResourceManager.GetObject("paper_content_pencil_48", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap PDFMERGE_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("PDFMERGE_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap PRINT_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("PRINT_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap pulsing_exclamation_point
        {
            get
            {
                object obj2 = ResourceManager.GetObject("pulsing_exclamation_point", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap Purse_48
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Purse_48", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap QUICKPRINT_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("QUICKPRINT_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap REFRESH_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("REFRESH_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap refreshing_animation
        {
            get
            {
                object obj2 = ResourceManager.GetObject("refreshing_animation", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static string REPORT
        {
            get
            {
                return ResourceManager.GetString("REPORT", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ReportIcon
        {
            get
            {
                object obj2 = ResourceManager.GetObject("ReportIcon", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap SAVE_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("SAVE_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap SEARCH_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("SEARCH_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap Search_64
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Search_64", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap Stars_splash
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Stars_splash", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Icon stars_trac_icon
        {
            get
            {
                object obj2 = ResourceManager.GetObject("stars_trac_icon", resourceCulture);
                return (System.Drawing.Icon) obj2;
            }
        }

        internal static System.Drawing.Bitmap stars_trac2
        {
            get
            {
                object obj2 = ResourceManager.GetObject("stars_trac2", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static byte[] Tour_Group_Students_List
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Tour_Group_Students_List", resourceCulture);
                return (byte[]) obj2;
            }
        }

        internal static System.Drawing.Bitmap VIEW_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("VIEW_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap VIEWMODIFY_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("VIEWMODIFY_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap Warning
        {
            get
            {
                object obj2 = ResourceManager.GetObject("Warning", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Icon warning_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("warning_16", resourceCulture);
                return (System.Drawing.Icon) obj2;
            }
        }

        internal static System.Drawing.Bitmap warning_48
        {
            get
            {
                object obj2 = ResourceManager.GetObject("warning_48", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap WORDMERGE_16
        {
            get
            {
                object obj2 = ResourceManager.GetObject("WORDMERGE_16", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }

        internal static System.Drawing.Bitmap YellowQuestionIcon
        {
            get
            {
                object obj2 = ResourceManager.GetObject("YellowQuestionIcon", resourceCulture);
                return (System.Drawing.Bitmap) obj2;
            }
        }
    }
}
