/*
 * Builds one template form from optional command-line font and mirroring settings, labels it with
 * its font and runs it.
 */
using System;
using System.Windows.Forms;
using form_template;

// Usage: example.exe [family size [mirrored]]; Escape closes the form.
static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		// The font settings go in before construction, since only forms built afterwards pick them
		// up.
		if (args.Length >= 2)
			CFormTemplate.SetFontProperties(args[0], float.Parse(args[1], System.Globalization.CultureInfo.InvariantCulture));
		CFormTemplate form = new CFormTemplate();
		form.Mirrored = args.Length >= 3 && args[2] == "mirrored";
		form.Controls.Add(new Label { Text = "form_template: " + form.Font.Name + " " + form.Font.Size, AutoSize = true });
		Application.Run(form);
	}
}
