/*
 * Tests a command-line control hosted in a form, calling its protected key, mouse and double-click
 * handlers through reflection and recording each command run and each prompt answer. The Archive
 * command prompts and then blocks in getUserString while it pumps messages. Any work that has to
 * happen during that wait is posted with BeginInvoke through WhilePromptWaits. A failure inside
 * the posted work is stored in failed and cancels the prompt so the outer call can return, and
 * Then rethrows it once control is back on the test's own stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiviTro.Professional.vdCommandLine;
using MiviTro.Professional.vdObjects;
using Xunit;

namespace AldaVio.Tests.CommandLine
{
    /// <summary>
    /// 008: the command line (vdCommandLine with its PopUp) in a form, driven through its own key and mouse handlers.
    /// </summary>
    public class CommandLineTests : IDisposable
    {
        private readonly Form form;
        private readonly vdCommandLine cl;
        private readonly vdDocument doc = new vdDocument();
        /// <summary>
        /// ran gets every command that reached the handler except "xyz"; answers gets each prompt
        /// result, including null when the prompt was cancelled.
        /// </summary>
        private readonly List<string> ran = new List<string>();
        private readonly List<string> answers = new List<string>();

        public CommandLineTests()
        {
            form = new Form { Width = 500, Height = 300 };
            cl = new vdCommandLine { Dock = DockStyle.Bottom, Height = 120 };
            // The third argument is the shortcut: "tb" lists TitleBlock even though that name does
            // not contain "tb".
            cl.LoadCommands(new[]
            {
                new vdCommandLine.Command("DrawCables", null, "dc"),
                new vdCommandLine.Command("Archive", null, "arc"),
                new vdCommandLine.Command("TitleBlock", null, "tb"),
            });
            cl.CommandExecute += delegate (string command, ref bool success)
            {
                // Leaving success false is what makes the control report the command as unknown.
                if (command == "xyz") return;
                ran.Add(command);
                success = true;
                if (command == "Archive")
                {
                    doc.Prompt("Archive name:");
                    answers.Add(doc.ActionUtility.getUserString());
                    if (answers.Last() == null) return;   // ends at its prompt, as 005's early returns do
                    doc.Prompt("");
                }
            };
            form.Controls.Add(cl);
            form.Show();
            // Pumping once here lets the form finish showing before the first test types into the
            // control.
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// The popup is read from the private field mPopUp, and List assumes the list box is the
        /// popup's first control.
        /// </summary>
        private Form PopUp => (Form)typeof(vdCommandLine).GetField("mPopUp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cl);
        private ListBox List => (ListBox)PopUp.Controls[0];
        private string[] Listed => List.Items.Cast<string>().ToArray();

        private void Type(string text)
        {
            cl.UserText.Text = text;
            Application.DoEvents();
        }

        private void Key(Keys key)
        {
            // OnKeyDown is called directly on the text box, so the control's own key handling runs
            // without any real keyboard input.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cl.UserText, new object[] { new KeyEventArgs(key) });
            Application.DoEvents();
        }

        private Exception failed;

        /// <summary>Queues the action; the waiting prompt's message pump runs it. A failure cancels the wait and is rethrown by Then.</summary>
        private void WhilePromptWaits(Action action)
        {
            // BeginInvoke only queues the action. It runs once a prompt blocks and pumps messages,
            // and Assert.Same checks that doc is the document that is waiting. CancelUserInput
            // then releases that wait so the blocked Key call can return.
            form.BeginInvoke(new MethodInvoker(() =>
            {
                try { Assert.Same(doc, vdDocument.WaitingDocument); action(); }
                catch (Exception e) { failed = e; doc.ActionUtility.CancelUserInput(); }
            }));
        }

        private void Then()
        {
            if (failed != null) throw failed;
        }

        [Fact]
        public void ListsPicksRunsAnswersAndKeepsHistory()
        {
            Type("a");
            Assert.True(PopUp.Visible);
            // "a" is contained in DrawCables and Archive but not in TitleBlock, so the filter
            // matches anywhere in the name.
            Assert.Equal(new[] { "DrawCables", "Archive" }, Listed);

            Key(Keys.Down);
            // The first Down selects DrawCables and the second selects Archive, and each selection
            // is copied into the text box.
            Key(Keys.Down);
            Assert.Equal("Archive", cl.UserText.Text);

            WhilePromptWaits(() =>
            {
                Assert.Equal("Archive name:", cl.Controls.Find("PromptLabel", true)[0].Text);
                Type("Backup 1");
                Key(Keys.Enter);
            });
            // Enter starts Archive, which blocks at its prompt; the queued action then types and
            // confirms the answer, and this call returns only after the command ends.
            Key(Keys.Enter);
            Then();
            Assert.Equal(new[] { "Archive" }, ran);
            Assert.Equal(new[] { "Backup 1" }, answers);
            Assert.False(PopUp.Visible);

            Type("tb");
            Assert.Equal(new[] { "TitleBlock" }, Listed);
            Key(Keys.Down);
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(List, new object[] { EventArgs.Empty });
            Application.DoEvents();
            Assert.Equal(new[] { "Archive", "TitleBlock" }, ran);

            cl.AppendHistory("Archive Complete");
            // The history echoes each command as "Command: name" and each prompt together with its
            // answer, followed by any appended text.
            Assert.Equal(new[] { "Command: Archive", "Archive name: Backup 1", "Command: TitleBlock", "Archive Complete" }, cl.History.Lines);
        }

        [Fact]
        public void PopupFiltersByNameAndShortCutAndHidesWithoutMatch()
        {
            // Upper-case "ARC" still matches, so the filter ignores case.
            Type("ARC");
            Assert.Equal(new[] { "Archive" }, Listed);
            Type("zz");
            Assert.False(PopUp.Visible);
            Type("");
            Assert.False(PopUp.Visible);
        }

        [Theory]
        [InlineData(Keys.Escape, "Archive name: *Cancel*")]
        [InlineData(Keys.Enter, "Archive name: ")]
        public void EscapeOrEmptyLineCancelsAPrompt(Keys key, string historyLine)
        {
            // The command is posted first so that, when DoEvents drives the queue, Archive is
            // already waiting by the time the queued key arrives.
            cl.PostExecuteCommand("Archive");
            WhilePromptWaits(() => Key(key));
            Application.DoEvents();
            Then();
            // Escape and an empty Enter both return null from the prompt; only the history line
            // differs, with Escape adding "*Cancel*".
            Assert.Equal(new string[] { null }, answers);
            Assert.Null(vdDocument.WaitingDocument);
            Assert.Equal(historyLine, cl.History.Lines[1]);
            Assert.Equal("Command:", cl.Controls.Find("PromptLabel", true)[0].Text);
        }

        /// <summary>Mouse messages to the control, at (5,5): its first row.</summary>
        private static void Mouse(Control c, params int[] messages)
        {
            foreach (int msg in messages)
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { Message.Create(c.Handle, msg, (IntPtr)1, (IntPtr)0x50005) });
        }

        [Fact]
        public void ADoubleClickInThePopupRunsTheCommandOnceAndALaterClickIsNoAnswer()
        {
            Type("arc");
            // The timer polls every 20 ms until a prompt waits; its ticks are handled by the
            // message pump of that waiting prompt.
            Timer answer = new Timer { Interval = 20 };
            answer.Tick += delegate
            {
                if (vdDocument.WaitingDocument == null) return;
                answer.Stop();
                Mouse(List, 0x201, 0x202);   // a click in the list while the prompt waits
                Type("Backup 2");
                Key(Keys.Enter);
            };
            answer.Start();
            Mouse(List, 0x201, 0x202, 0x203, 0x202);   // down, up, double-click, up
            Application.DoEvents();
            answer.Dispose();
            // The double-click ran Archive once, and the click made during the prompt did not
            // become its answer; "Backup 2" did.
            Assert.Equal(new[] { "Archive" }, ran);
            Assert.Equal(new[] { "Backup 2" }, answers);
        }

        [Fact]
        public void UnknownCommandIsReported()
        {
            Type("xyz");
            Key(Keys.Enter);
            Assert.Empty(ran);
            // "xyz" is echoed and then reported with a message, and nothing is added to ran.
            Assert.Equal(new[] { "Command: xyz", "Unknown command \"xyz\"." }, cl.History.Lines);
        }
    }
}
