using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace form_template
{
    public class CFormTemplate : System.Windows.Forms.Form
    {
		// windows call
		//user32.dll functions
		private const int GWL_EXSTYLE = -20;

		public const int WS_EX_LAYOUTRTL = 0x400000;
		public const int WS_EX_NOINHERITLAYOUT = 0x100000;

        private bool m_bMirrored = false;
		private System.ComponentModel.Container components = null;

		public static string FONT_FAMILY;
        public static float FONT_SIZE;

        [DllImport("User32",CharSet=CharSet.Auto)]
        private static extern int GetWindowLong(IntPtr hWnd,int Index);

        [DllImport("User32",CharSet=CharSet.Auto)]
        private static extern int SetWindowLong(IntPtr hWnd,int Index,int Value);


		[
			LocalizableAttribute(true),
			BrowsableAttribute(true),			
			CategoryAttribute("Appearance"),
			DefaultValueAttribute(false),
			DescriptionAttribute("Indicates whether the form should be mirrored or not.")
		]
		public bool Mirrored
		{
			get
			{
				return m_bMirrored;
			}
			set
			{
				if(m_bMirrored != value)
				{
					m_bMirrored = value;					
				}
				// Raised on every set, even when the value is unchanged.
				base.OnRightToLeftChanged(EventArgs.Empty); //make Change Take Effect
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams myCp = base.CreateParams;
				if(this.Mirrored)
				{
					//WS_EX_LAYOUTRTL will make the right side of the form be the starting edge of controls when HorizontalScroll.Visible =  true;
					//WS_EX_NOINHERITLAYOUT will make the right side of the form be the right edge of the form, x ==  0 means does not scrolled;
					if(!DesignMode)
						myCp.ExStyle |= WS_EX_LAYOUTRTL | WS_EX_NOINHERITLAYOUT;
					//need to add WS_EX_LAYOUTRTL for myCp.Parent if current form is an MdiChildForm, for example:
					//a mdichildform MirroredStyle == true, when closed, the application's parent form will be sizied to small;
					if (IsMdiChild)
					{
						if(!myCp.Parent.Equals(IntPtr.Zero))
						{
							// This changes the MDI parent's window style, not this form's, and
							// nothing here clears it when Mirrored is later set false.
							SetWindowLong(myCp.Parent,GWL_EXSTYLE,
							GetWindowLong(myCp.Parent,GWL_EXSTYLE) | WS_EX_LAYOUTRTL | WS_EX_NOINHERITLAYOUT);
						}
					}
					if(!DesignMode)
							myCp.ExStyle |= WS_EX_LAYOUTRTL | WS_EX_NOINHERITLAYOUT;
				}
				return myCp;
			}
		}


		public CFormTemplate()
		{
			//
			// 필수적인 디자이너 지중
			//
			InitializeComponent();
			// Runs after InitializeComponent so the application font replaces the designer font.
			SetFont();
		}

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows 폼 디자이너에서 생성한 코드
        /// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "CFormTemplate";
            this.Text = "formtemplate";

        }
		#endregion	

		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				CreateParams cp = this.CreateParams;
				// Escape closes the form only when the parent's extended style reads as 0 and the
				// form is not named "CProgressBar"; otherwise the key goes on to the base
				// handling.
				if( GetWindowLong(cp.Parent, GWL_EXSTYLE) == 0 && !this.Name.Equals("CProgressBar") )
				{
					this.Close ();
					return true;
				}					
			}
			return base.ProcessDialogKey (keyData);
		}

        protected void SetFont()
        {
            // Only forms built after SetFontProperties has been called get the shared font;
            // earlier ones keep the designer font.
            if (CFormTemplate.FONT_FAMILY != null && 0 != CFormTemplate.FONT_SIZE)
                this.Font = new System.Drawing.Font(CFormTemplate.FONT_FAMILY, CFormTemplate.FONT_SIZE);
        }

        public static void SetFontProperties(string fontFamily, float fontSize)
        {
            // A null, empty or zero argument leaves the earlier values unchanged.
            if (fontFamily != null && !fontFamily.Equals(string.Empty) && 0 != fontSize)
            {
                CFormTemplate.FONT_FAMILY = fontFamily;
                CFormTemplate.FONT_SIZE = fontSize;
            }
        }
	}
}
