/*
 * Checks the template form's designer defaults, its application-wide font settings, Escape
 * handling and right-to-left mirroring. The font settings are static, so the constructor clears
 * them before every test and parallel runs are switched off. TestForm exposes the protected create
 * parameters and dialog-key handler.
 */
using System.Drawing;
using System.Windows.Forms;
using form_template;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CFormTemplateTests
{
	class TestForm : CFormTemplate
	{
		public CreateParams Params { get { return CreateParams; } }
		public bool Key(Keys keyData) { return ProcessDialogKey(keyData); }
	}

	public CFormTemplateTests()
	{
		// xUnit builds a fresh instance for each test, so this reset runs before every test.
		CFormTemplate.FONT_FAMILY = null;
		CFormTemplate.FONT_SIZE = 0;
	}

	[Fact]
	public void TemplateFormComesUpWithTheDesignerValues()
	{
		using (var form = new CFormTemplate())
		{
			Assert.Equal("formtemplate", form.Text);
			Assert.Equal("CFormTemplate", form.Name);
			Assert.Equal(new Size(292, 273), form.ClientSize);
			Assert.Equal(8.25F, form.Font.Size);
		}
	}

	[Fact]
	public void ApplicationFontGoesToFormsBuiltAfterwards()
	{
		string family = FontFamily.GenericSerif.Name;
		using (var before = new CFormTemplate())
		{
			CFormTemplate.SetFontProperties(family, 14F);
			// A null or empty family and a zero size must leave the 14-point serif setting in
			// place.
			CFormTemplate.SetFontProperties(null, 10F);
			CFormTemplate.SetFontProperties("", 10F);
			CFormTemplate.SetFontProperties("Arial", 0F);
			using (var after = new CFormTemplate())
			{
				Assert.Equal(8.25F, before.Font.Size);
				Assert.Equal(family, after.Font.Name);
				Assert.Equal(14F, after.Font.Size);
			}
		}
	}

	[Fact]
	public void EscapeClosesAFormButNotTheProgressBar()
	{
		var form = new TestForm();
		form.Show();
		Assert.True(form.Key(Keys.Escape));
		Assert.True(form.IsDisposed);

		// A form named CProgressBar must not handle Escape, and it stays open.
		using (var bar = new TestForm { Name = "CProgressBar" })
		{
			bar.Show();
			Assert.False(bar.Key(Keys.Escape));
			Assert.True(bar.Visible);
		}
	}

	[Fact]
	public void MirroredSetsLayoutBitsForTheFormAndItsMdiParent()
	{
		const int bits = CFormTemplate.WS_EX_LAYOUTRTL | CFormTemplate.WS_EX_NOINHERITLAYOUT;
		using (var parent = new Form { IsMdiContainer = true })
		using (var child = new TestForm { MdiParent = parent })
		{
			int raised = 0;
			child.RightToLeftChanged += delegate { raised++; };
			Assert.Equal(0, child.Params.ExStyle & bits);
			child.Mirrored = true;
			child.Mirrored = true;
			// Both assignments raise the event, even though the second sets the same value.
			Assert.Equal(2, raised);
			Assert.Equal(bits, child.Params.ExStyle & bits);

			parent.Show();
			child.Show();
			// An MDI child also ignores Escape.
			Assert.False(child.Key(Keys.Escape));
			Assert.False(child.IsDisposed);
		}
	}
}
