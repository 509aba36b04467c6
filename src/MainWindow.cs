/*
 * Provides a Windows Forms window whose button rewrites the message body in a text box through a
 * fixed sequence of substring replacements. The click handler copies the text box contents into a
 * local string and passes it by reference to StripHtml. It then writes the result back, so the
 * text box changes only once the whole rewrite has finished. StripHtml picks one of two
 * replacement sequences, depending on which marker strings, fetched from StringTable by number,
 * appear in the body, and applies that sequence in order. Exceptions inside StripHtml are
 * swallowed, so the handler always writes back whatever value the string holds at that point.
 */
using MailBee.Mime;
using NReco.PdfGenerator;
using System;
using System.Windows.Forms;

namespace HordeMailMigrator
{
	public partial class MainWindow : Form
	{
		public MainWindow()
		{
			// The controls, including txtBody, are created by this call, so it has to run before
			// any event handler reads or writes them.
			InitializeComponent();
		}

		/// <summary>
		/// Runs StripHtml on the body in the text box and shows the result there.
		/// </summary>
		private void btnStripHtml_Click(object sender, EventArgs e)
		{
			// The text is copied into a local variable because a property cannot be passed by ref
			// in C#. StripHtml rewrites this copy, not the control.
			string strBody = txtBody.Text;
			// After this returns, strBody holds either the fully rewritten body, the unchanged
			// body when no marker matched, or the partial result left by a failed step.
			StripHtml(ref strBody);
			// The text box is updated even when a step inside StripHtml failed. In that case it
			// shows the replacements that finished before the failure.
			txtBody.Text = strBody;
		}

		/// <summary>
		/// Returns nothing and delivers its result only through the ref parameter, so the caller
		/// sees the last value assigned to strBody. The body is never parsed. Each change is a
		/// plain String.Replace of one StringTable entry by another entry or by an empty string, so
		/// the output depends entirely on the table contents and on the order of the calls below.
		/// </summary>
		private void StripHtml(ref string strBody)
		{
			// The empty catch at the end turns any failure into a silent stop, leaving strBody as
			// last assigned. Possible failures include a null body, a null or empty table value
			// passed as the search text of Replace, or an exception from StringTable.Get.
			try
			{
				// The first test is case-insensitive: either of two markers anywhere in the body
				// selects the first sequence. Once this test passes, the else branch is never
				// tried, even if the inner test below fails and nothing is replaced.
				if (strBody.IndexOf(StringTable.Get(34491), 0, StringComparison.OrdinalIgnoreCase) >= 0 || strBody.IndexOf(StringTable.Get(34512), 0, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					// This IndexOf overload compares case-sensitively under the current culture,
					// unlike the outer test. If this marker is missing, the method returns with
					// the body untouched.
					if (strBody.IndexOf(StringTable.Get(34523), 0) >= 0)
					{
						// From here on, each Replace runs on the output of the previous one.
						// String.Replace matches ordinally and case-sensitively, so a pattern
						// matches only in its exact letter case, and a later step can match text
						// that an earlier step inserted. Swapping two of these lines can therefore
						// change the result.
						strBody = strBody.Replace(StringTable.Get(34526), "");
						strBody = strBody.Replace(StringTable.Get(34539), StringTable.Get(34552));
						strBody = strBody.Replace(StringTable.Get(34555), StringTable.Get(34568));
						strBody = strBody.Replace(StringTable.Get(34571), StringTable.Get(34584));
						strBody = strBody.Replace(StringTable.Get(34587), StringTable.Get(34600));
						strBody = strBody.Replace(StringTable.Get(34603), StringTable.Get(34616));
						strBody = strBody.Replace(StringTable.Get(34619), StringTable.Get(34632));
						strBody = strBody.Replace(StringTable.Get(34635), StringTable.Get(34648));
						strBody = strBody.Replace(StringTable.Get(34651), StringTable.Get(34664));
						strBody = strBody.Replace(StringTable.Get(34667), StringTable.Get(34680));
						strBody = strBody.Replace(StringTable.Get(34683), StringTable.Get(34696));
						strBody = strBody.Replace(StringTable.Get(34699), StringTable.Get(34712));
						strBody = strBody.Replace(StringTable.Get(34715), StringTable.Get(34728));
						// Replacing with an empty string deletes every occurrence of that entry.
						// The deletion can also join the text on either side into a new match for
						// a later pattern.
						strBody = strBody.Replace(StringTable.Get(34731), "");
						strBody = strBody.Replace(StringTable.Get(34744), StringTable.Get(34757));
						strBody = strBody.Replace(StringTable.Get(34760), StringTable.Get(34773));
						strBody = strBody.Replace(StringTable.Get(34776), StringTable.Get(34789));
						strBody = strBody.Replace(StringTable.Get(34792), StringTable.Get(34805));
						strBody = strBody.Replace(StringTable.Get(34808), StringTable.Get(34821));
						strBody = strBody.Replace(StringTable.Get(34824), StringTable.Get(34837));
						strBody = strBody.Replace(StringTable.Get(34840), StringTable.Get(34853));
						strBody = strBody.Replace(StringTable.Get(34856), StringTable.Get(34869));
						strBody = strBody.Replace(StringTable.Get(34872), StringTable.Get(34885));
						strBody = strBody.Replace(StringTable.Get(34888), StringTable.Get(34901));
						strBody = strBody.Replace(StringTable.Get(34904), StringTable.Get(34917));
						strBody = strBody.Replace(StringTable.Get(34920), StringTable.Get(34933));
						strBody = strBody.Replace(StringTable.Get(34936), StringTable.Get(34949));
						strBody = strBody.Replace(StringTable.Get(34952), StringTable.Get(34965));
						strBody = strBody.Replace(StringTable.Get(34968), StringTable.Get(34981));
						strBody = strBody.Replace(StringTable.Get(34984), StringTable.Get(34997));
						strBody = strBody.Replace(StringTable.Get(35000), StringTable.Get(35013));
						strBody = strBody.Replace(StringTable.Get(35016), StringTable.Get(35029));
						strBody = strBody.Replace(StringTable.Get(35032), StringTable.Get(35045));
						strBody = strBody.Replace(StringTable.Get(35048), StringTable.Get(35061));
						strBody = strBody.Replace(StringTable.Get(35064), StringTable.Get(35077));
						strBody = strBody.Replace(StringTable.Get(35080), StringTable.Get(35093));
						strBody = strBody.Replace(StringTable.Get(35096), StringTable.Get(35109));
						strBody = strBody.Replace(StringTable.Get(35112), StringTable.Get(35125));
						strBody = strBody.Replace(StringTable.Get(35128), StringTable.Get(35141));
						strBody = strBody.Replace(StringTable.Get(35144), StringTable.Get(35157));
						strBody = strBody.Replace(StringTable.Get(35160), StringTable.Get(35173));
						strBody = strBody.Replace(StringTable.Get(35176), StringTable.Get(35189));
						strBody = strBody.Replace(StringTable.Get(35192), StringTable.Get(35205));
						strBody = strBody.Replace(StringTable.Get(35208), StringTable.Get(35221));
						strBody = strBody.Replace(StringTable.Get(35224), StringTable.Get(35237));
						strBody = strBody.Replace(StringTable.Get(35240), StringTable.Get(35253));
						strBody = strBody.Replace(StringTable.Get(35256), StringTable.Get(35269));
						strBody = strBody.Replace(StringTable.Get(35272), StringTable.Get(35285));
						strBody = strBody.Replace(StringTable.Get(35288), StringTable.Get(35301));
						// The replacement values written by the next several steps (entries 35317
						// through 35397) are also written by the second sequence from different
						// source entries. As a result, both paths can produce the same output
						// text.
						strBody = strBody.Replace(StringTable.Get(35304), StringTable.Get(35317));
						strBody = strBody.Replace(StringTable.Get(35320), StringTable.Get(35333));
						strBody = strBody.Replace(StringTable.Get(35336), StringTable.Get(35349));
						strBody = strBody.Replace(StringTable.Get(35352), StringTable.Get(35365));
						strBody = strBody.Replace(StringTable.Get(35368), StringTable.Get(35381));
						strBody = strBody.Replace(StringTable.Get(35384), StringTable.Get(35397));
						// Another deletion inside the substitution run. Whatever follows in the
						// body closes up around the removed text before the next step searches it.
						strBody = strBody.Replace(StringTable.Get(35400), "");
						strBody = strBody.Replace(StringTable.Get(35413), StringTable.Get(35426));
						strBody = strBody.Replace(StringTable.Get(35429), StringTable.Get(35442));
						strBody = strBody.Replace(StringTable.Get(35445), StringTable.Get(35458));
						strBody = strBody.Replace(StringTable.Get(35461), StringTable.Get(35474));
						strBody = strBody.Replace(StringTable.Get(35477), StringTable.Get(35490));
						strBody = strBody.Replace(StringTable.Get(35493), StringTable.Get(35506));
						strBody = strBody.Replace(StringTable.Get(35509), StringTable.Get(35522));
						strBody = strBody.Replace(StringTable.Get(35525), StringTable.Get(35538));
						strBody = strBody.Replace(StringTable.Get(35541), StringTable.Get(35554));
						strBody = strBody.Replace(StringTable.Get(35557), StringTable.Get(35570));
						strBody = strBody.Replace(StringTable.Get(35573), StringTable.Get(35586));
						strBody = strBody.Replace(StringTable.Get(35589), StringTable.Get(35602));
						strBody = strBody.Replace(StringTable.Get(35605), StringTable.Get(35618));
						strBody = strBody.Replace(StringTable.Get(35621), StringTable.Get(35634));
						strBody = strBody.Replace(StringTable.Get(35637), StringTable.Get(35650));
						strBody = strBody.Replace(StringTable.Get(35653), StringTable.Get(35666));
						strBody = strBody.Replace(StringTable.Get(35669), StringTable.Get(35682));
						strBody = strBody.Replace(StringTable.Get(35685), StringTable.Get(35698));
						strBody = strBody.Replace(StringTable.Get(35701), StringTable.Get(35714));
						strBody = strBody.Replace(StringTable.Get(35717), StringTable.Get(35730));
						strBody = strBody.Replace(StringTable.Get(35733), StringTable.Get(35746));
						strBody = strBody.Replace(StringTable.Get(35749), StringTable.Get(35762));
						strBody = strBody.Replace(StringTable.Get(35765), StringTable.Get(35778));
						strBody = strBody.Replace(StringTable.Get(35781), StringTable.Get(35794));
						strBody = strBody.Replace(StringTable.Get(35797), StringTable.Get(35810));
						strBody = strBody.Replace(StringTable.Get(35813), StringTable.Get(35826));
						strBody = strBody.Replace(StringTable.Get(35829), StringTable.Get(35842));
						strBody = strBody.Replace(StringTable.Get(35845), StringTable.Get(35858));
						strBody = strBody.Replace(StringTable.Get(35861), StringTable.Get(35874));
						strBody = strBody.Replace(StringTable.Get(35877), StringTable.Get(35890));
						strBody = strBody.Replace(StringTable.Get(35893), StringTable.Get(35906));
						strBody = strBody.Replace(StringTable.Get(35909), StringTable.Get(35922));
						strBody = strBody.Replace(StringTable.Get(35925), StringTable.Get(35938));
						strBody = strBody.Replace(StringTable.Get(35941), StringTable.Get(35954));
						strBody = strBody.Replace(StringTable.Get(35957), StringTable.Get(35970));
						strBody = strBody.Replace(StringTable.Get(35973), StringTable.Get(35986));
						strBody = strBody.Replace(StringTable.Get(35989), StringTable.Get(36002));
						strBody = strBody.Replace(StringTable.Get(36005), StringTable.Get(36018));
						strBody = strBody.Replace(StringTable.Get(36021), StringTable.Get(36034));
						strBody = strBody.Replace(StringTable.Get(36037), StringTable.Get(36050));
						strBody = strBody.Replace(StringTable.Get(36053), StringTable.Get(36072));
						// The closing steps delete two entries and then map entry 10134 to entry
						// 1145. Entry 36094, deleted here, is the same entry the second sequence
						// writes in at its start.
						strBody = strBody.Replace(StringTable.Get(36075), "");
						strBody = strBody.Replace(StringTable.Get(36094), "");
						strBody = strBody.Replace(StringTable.Get(10134), StringTable.Get(1145));
					}
				}
				else if (strBody.IndexOf(StringTable.Get(36097), 0) >= 0)
				{
					// Reached only when neither outer marker is present. The body must then
					// contain entry 36097, matched case-sensitively under the current culture.
					// Otherwise the method returns without changes. This sequence starts by
					// writing in entry 36094, the same entry the first sequence deletes.
					strBody = strBody.Replace(StringTable.Get(36100), StringTable.Get(36094));
					strBody = strBody.Replace(StringTable.Get(36111), StringTable.Get(35317));
					strBody = strBody.Replace(StringTable.Get(36122), StringTable.Get(35333));
					strBody = strBody.Replace(StringTable.Get(36133), StringTable.Get(35349));
					strBody = strBody.Replace(StringTable.Get(36144), StringTable.Get(35365));
					strBody = strBody.Replace(StringTable.Get(36155), StringTable.Get(35381));
					strBody = strBody.Replace(StringTable.Get(36166), StringTable.Get(35397));
					strBody = strBody.Replace(StringTable.Get(36177), StringTable.Get(35426));
					strBody = strBody.Replace(StringTable.Get(36188), StringTable.Get(35442));
					strBody = strBody.Replace(StringTable.Get(36199), StringTable.Get(35458));
					strBody = strBody.Replace(StringTable.Get(36210), StringTable.Get(35474));
					strBody = strBody.Replace(StringTable.Get(36221), StringTable.Get(35490));
					// As in the first sequence, a few source entries map to an empty string and
					// are removed.
					strBody = strBody.Replace(StringTable.Get(36232), "");
					strBody = strBody.Replace(StringTable.Get(36243), StringTable.Get(35554));
					strBody = strBody.Replace(StringTable.Get(36254), StringTable.Get(35570));
					strBody = strBody.Replace(StringTable.Get(36265), StringTable.Get(35586));
					strBody = strBody.Replace(StringTable.Get(36276), StringTable.Get(35602));
					strBody = strBody.Replace(StringTable.Get(36287), StringTable.Get(35618));
					strBody = strBody.Replace(StringTable.Get(36298), StringTable.Get(35634));
					strBody = strBody.Replace(StringTable.Get(36309), "");
					strBody = strBody.Replace(StringTable.Get(36320), StringTable.Get(35666));
					strBody = strBody.Replace(StringTable.Get(36331), StringTable.Get(35682));
					strBody = strBody.Replace(StringTable.Get(36342), StringTable.Get(35189));
					strBody = strBody.Replace(StringTable.Get(36353), StringTable.Get(35698));
					strBody = strBody.Replace(StringTable.Get(36364), StringTable.Get(35714));
					strBody = strBody.Replace(StringTable.Get(36375), StringTable.Get(35730));
					strBody = strBody.Replace(StringTable.Get(36386), StringTable.Get(35746));
					strBody = strBody.Replace(StringTable.Get(36397), StringTable.Get(35762));
					strBody = strBody.Replace(StringTable.Get(36408), StringTable.Get(35778));
					strBody = strBody.Replace(StringTable.Get(36419), StringTable.Get(35794));
					// This step also writes in entry 36094, so two different source entries in
					// this sequence end up as the same text.
					strBody = strBody.Replace(StringTable.Get(36430), StringTable.Get(36094));
					strBody = strBody.Replace(StringTable.Get(36441), StringTable.Get(35826));
					strBody = strBody.Replace(StringTable.Get(36452), StringTable.Get(35842));
					strBody = strBody.Replace(StringTable.Get(36463), StringTable.Get(35858));
					strBody = strBody.Replace(StringTable.Get(36474), StringTable.Get(35874));
					strBody = strBody.Replace(StringTable.Get(36485), StringTable.Get(35890));
					strBody = strBody.Replace(StringTable.Get(36496), StringTable.Get(35906));
					strBody = strBody.Replace(StringTable.Get(36507), "");
					strBody = strBody.Replace(StringTable.Get(36518), StringTable.Get(35938));
					strBody = strBody.Replace(StringTable.Get(36529), StringTable.Get(35954));
					strBody = strBody.Replace(StringTable.Get(36540), StringTable.Get(35970));
					strBody = strBody.Replace(StringTable.Get(36551), StringTable.Get(35986));
					strBody = strBody.Replace(StringTable.Get(36562), StringTable.Get(36002));
					strBody = strBody.Replace(StringTable.Get(36573), StringTable.Get(36050));
					// A run of deletions. Each one removes every exact-case occurrence of its
					// entry from the text left by all earlier steps. Keeping this order preserves
					// the current output, because a removal can create a match for a later entry.
					strBody = strBody.Replace(StringTable.Get(36584), "");
					strBody = strBody.Replace(StringTable.Get(36595), "");
					strBody = strBody.Replace(StringTable.Get(36606), "");
					strBody = strBody.Replace(StringTable.Get(36617), "");
					strBody = strBody.Replace(StringTable.Get(36628), "");
					strBody = strBody.Replace(StringTable.Get(36639), "");
					strBody = strBody.Replace(StringTable.Get(36650), "");
					strBody = strBody.Replace(StringTable.Get(36661), StringTable.Get(34696));
					strBody = strBody.Replace(StringTable.Get(36672), "");
					strBody = strBody.Replace(StringTable.Get(36683), "");
					// From this point, several steps write entries that the first sequence does
					// not produce, such as 16313 here and 7344 below.
					strBody = strBody.Replace(StringTable.Get(36694), StringTable.Get(16313));
					strBody = strBody.Replace(StringTable.Get(36705), "");
					strBody = strBody.Replace(StringTable.Get(36716), "");
					strBody = strBody.Replace(StringTable.Get(36727), "");
					strBody = strBody.Replace(StringTable.Get(36738), "");
					strBody = strBody.Replace(StringTable.Get(36749), "");
					strBody = strBody.Replace(StringTable.Get(36760), "");
					strBody = strBody.Replace(StringTable.Get(36771), "");
					strBody = strBody.Replace(StringTable.Get(36782), "");
					strBody = strBody.Replace(StringTable.Get(36793), "");
					strBody = strBody.Replace(StringTable.Get(36804), StringTable.Get(34949));
					strBody = strBody.Replace(StringTable.Get(36815), "");
					strBody = strBody.Replace(StringTable.Get(36826), "");
					strBody = strBody.Replace(StringTable.Get(36837), "");
					strBody = strBody.Replace(StringTable.Get(36848), StringTable.Get(36859));
					strBody = strBody.Replace(StringTable.Get(36862), StringTable.Get(7344));
					strBody = strBody.Replace(StringTable.Get(36873), StringTable.Get(36884));
					strBody = strBody.Replace(StringTable.Get(36887), StringTable.Get(36898));
					// Entry 10134 written here is the entry the first sequence's final step maps
					// to 1145. In this branch no later step converts it, so it stays in the
					// result.
					strBody = strBody.Replace(StringTable.Get(36901), StringTable.Get(10134));
					strBody = strBody.Replace(StringTable.Get(36912), StringTable.Get(36923));
					strBody = strBody.Replace(StringTable.Get(36928), StringTable.Get(36939));
					strBody = strBody.Replace(StringTable.Get(36942), StringTable.Get(32552));
					strBody = strBody.Replace(StringTable.Get(36953), StringTable.Get(36964));
					strBody = strBody.Replace(StringTable.Get(36967), StringTable.Get(36978));
					strBody = strBody.Replace(StringTable.Get(36981), StringTable.Get(36992));
					// This step writes in entry 36097, the marker that selected this branch, so
					// the output can still contain that marker.
					strBody = strBody.Replace(StringTable.Get(36995), StringTable.Get(36097));
					strBody = strBody.Replace(StringTable.Get(37006), StringTable.Get(32162));
					// This and the step two lines down write in entries that the first sequence
					// tests for (34449) or uses as its inner marker (34523).
					strBody = strBody.Replace(StringTable.Get(37017), StringTable.Get(34449));
					strBody = strBody.Replace(StringTable.Get(37028), StringTable.Get(33012));
					strBody = strBody.Replace(StringTable.Get(37039), StringTable.Get(34523));
					strBody = strBody.Replace(StringTable.Get(37050), StringTable.Get(33024));
					strBody = strBody.Replace(StringTable.Get(37061), StringTable.Get(37072));
					strBody = strBody.Replace(StringTable.Get(37075), StringTable.Get(37086));
					strBody = strBody.Replace(StringTable.Get(37089), StringTable.Get(37100));
					// One more deletion in the middle of the substitutions. It runs after every
					// earlier replacement, so it also removes occurrences created by them.
					strBody = strBody.Replace(StringTable.Get(37103), "");
					strBody = strBody.Replace(StringTable.Get(37114), StringTable.Get(37125));
					strBody = strBody.Replace(StringTable.Get(37128), StringTable.Get(37139));
					strBody = strBody.Replace(StringTable.Get(37142), StringTable.Get(35061));
					strBody = strBody.Replace(StringTable.Get(37153), StringTable.Get(37164));
					strBody = strBody.Replace(StringTable.Get(37167), StringTable.Get(37178));
					strBody = strBody.Replace(StringTable.Get(37181), StringTable.Get(37192));
					strBody = strBody.Replace(StringTable.Get(37195), StringTable.Get(37206));
					strBody = strBody.Replace(StringTable.Get(37209), StringTable.Get(37220));
					strBody = strBody.Replace(StringTable.Get(37223), StringTable.Get(35253));
					// Applies the 36397 to 35762 mapping a second time in this sequence. This also
					// converts occurrences produced by the steps in between.
					strBody = strBody.Replace(StringTable.Get(36397), StringTable.Get(35762));
					strBody = strBody.Replace(StringTable.Get(37234), StringTable.Get(37245));
					strBody = strBody.Replace(StringTable.Get(37248), StringTable.Get(37259));
					strBody = strBody.Replace(StringTable.Get(37262), StringTable.Get(37273));
					strBody = strBody.Replace(StringTable.Get(37276), StringTable.Get(37287));
					strBody = strBody.Replace(StringTable.Get(37290), StringTable.Get(37301));
					strBody = strBody.Replace(StringTable.Get(37304), StringTable.Get(37315));
					strBody = strBody.Replace(StringTable.Get(37318), StringTable.Get(37329));
					strBody = strBody.Replace(StringTable.Get(37332), StringTable.Get(37343));
					strBody = strBody.Replace(StringTable.Get(37346), StringTable.Get(37357));
					strBody = strBody.Replace(StringTable.Get(37360), StringTable.Get(37371));
					// Writes entry 35506, which the first sequence also produces from a different
					// source entry.
					strBody = strBody.Replace(StringTable.Get(37374), StringTable.Get(35506));
					strBody = strBody.Replace(StringTable.Get(37385), StringTable.Get(37396));
					// Same mapping as the 37114 step above, applied as the last step. It converts
					// any matches formed by the steps that ran after the first application.
					strBody = strBody.Replace(StringTable.Get(37114), StringTable.Get(37125));
				}
			}
			catch
			{
			}
		}
	}
}
