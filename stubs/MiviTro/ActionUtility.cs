// Stands in for the MiviTro CAD engine: user input actions (a string, a point, a figure) typed in the command line
// or picked in the drawing view.
//
// THE PROMPT HOOK (how the command line talks to a waiting action):
//   vdDocument.Prompt(text)            shows a prompt: raises the static event vdDocument.PromptChanged(doc, text).
//   vdDocument.WaitingDocument         static: the document whose ActionUtility waits for input now, or null.
//   doc.ActionUtility.IsWaitingForUserInput   true while getUserString/getUserPoint/getUserEntity waits.
//   doc.ActionUtility.PostUserString(line)    hands the typed line to the wait (an empty line answers the default keyword
//                                      of SetAcceptedStringValues, else cancels). Returns false when nothing waits.
//   doc.ActionUtility.CancelUserInput()       cancels the wait (Escape): the action returns null / StatusCode.Cancel.
// A click in the MiviTroBaseControl showing the document answers a waiting point or figure; Escape in it cancels.
// While waiting, the action pumps WinForms messages (Application.DoEvents), so the program stays live.
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdObjects
{
    /// <summary>Waits for what the user types in the command line or picks in the view.</summary>
    public class vdActionUtility
    {
        private enum Want { None, String, PointOrKeyword, Point, Entity }

        private readonly vdDocument doc;
        private Want want;
        private volatile bool done;
        private object result;
        private vdFigure pickedFigure;
        private string[] accepted;
        private string acceptedDefault;

        internal vdActionUtility(vdDocument doc) { this.doc = doc; }

        internal bool IsWaiting => want != Want.None && !done;   // answered: a further line goes to the next wait

        /// <summary>True while an action waits for the user's input.</summary>
        public bool IsWaitingForUserInput => IsWaiting;

        /// <summary>Hands a line typed in the command line to the waiting action; false when nothing waits.</summary>
        public bool PostUserString(string line) => PostLine(line ?? "");

        /// <summary>Cancels the waiting action (Escape).</summary>
        public void CancelUserInput() { PostLine(null); }
        internal bool WantsPick => want == Want.PointOrKeyword || want == Want.Point || want == Want.Entity;

        /// <summary>The keywords the next getUserPoint() accepts: each entry "Keyword;alias;alias"; an empty line answers defaultValue.</summary>
        public void SetAcceptedStringValues(string[] values, string defaultValue)
        {
            accepted = values;
            acceptedDefault = defaultValue;
        }

        /// <summary>The text the user types; null when cancelled by Escape or an empty line.</summary>
        public string getUserString() => Wait(Want.String) as string;

        /// <summary>A point (gPoint, typed "x,y" or clicked) or one of the accepted keywords (string); null when cancelled.</summary>
        public object getUserPoint()
        {
            try { return Wait(Want.PointOrKeyword); }
            finally { accepted = null; acceptedDefault = null; }
        }

        public StatusCode getUserPoint(out gPoint point)
        {
            point = Wait(Want.Point) as gPoint;
            return point != null ? StatusCode.Done : StatusCode.Cancel;
        }

        /// <summary>A figure the user clicks (or points at with "x,y") and the picked point.</summary>
        public StatusCode getUserEntity(out vdFigure figure, out gPoint point)
        {
            point = Wait(Want.Entity) as gPoint;
            figure = point != null ? pickedFigure : null;
            return figure != null ? StatusCode.Done : StatusCode.Cancel;
        }

        private object Wait(Want what)
        {
            if (IsWaiting) PostLine(null);
            var previous = vdDocument.WaitingDocument;
            want = what; done = false; result = null; pickedFigure = null;
            vdDocument.WaitingDocument = doc;
            try
            {
                while (!done)
                {
                    Application.DoEvents();
                    if (!done) Thread.Sleep(10);
                }
                return result;
            }
            finally
            {
                want = Want.None;
                vdDocument.WaitingDocument = previous == doc ? null : previous;
            }
        }

        private void Finish(object value) { result = value; done = true; }

        /// <summary>A line typed in the command line (null = Escape). False when nothing waits.</summary>
        internal bool PostLine(string line)
        {
            if (!IsWaiting) return false;
            if (line == null) { Finish(null); return true; }
            string text = line.Trim();
            switch (want)
            {
                case Want.String:
                    Finish(text.Length == 0 ? null : line);
                    break;
                case Want.PointOrKeyword:
                    if (text.Length == 0) { Finish(acceptedDefault); break; }
                    var kw = MatchKeyword(text);
                    if (kw != null) { Finish(kw); break; }
                    var p = Utilities.vdParse.Point(text);
                    if (p != null) Finish(p);
                    else doc.Prompt(doc.PromptText);   // not understood: ask again
                    break;
                case Want.Point:
                    if (text.Length == 0) { Finish(null); break; }
                    var q = Utilities.vdParse.Point(text);
                    if (q != null) Finish(q); else doc.Prompt(doc.PromptText);
                    break;
                case Want.Entity:
                    if (text.Length == 0) { Finish(null); break; }
                    var e = Utilities.vdParse.Point(text);
                    if (e != null) PostPoint(e, 0); else doc.Prompt(doc.PromptText);
                    break;
            }
            return true;
        }

        /// <summary>A point picked in the view, with the pick tolerance in drawing units.</summary>
        internal void PostPoint(gPoint p, double tolerance)
        {
            switch (want)
            {
                case Want.PointOrKeyword:
                case Want.Point:
                    Finish(p);
                    break;
                case Want.Entity:
                    var f = doc.ActiveLayOut.Pick(p, tolerance);
                    if (f != null) { pickedFigure = f; Finish(p); }
                    break;
            }
        }

        private string MatchKeyword(string text)
        {
            if (accepted == null) return null;
            foreach (var entry in accepted)
            {
                if (string.IsNullOrEmpty(entry)) continue;
                var names = entry.Split(';');
                foreach (var n in names)
                    if (n.Length > 0 && string.Equals(n, text, StringComparison.OrdinalIgnoreCase)) return names[0];
            }
            return null;
        }
    }
}

namespace MiviTro.Professional.ActionUtility
{
    using MiviTro.Professional.vdObjects;

    public static class ActionMagnifier
    {
        /// <summary>Waits for the user to pick a point and zooms the view by magnification about it; returns the point or null.
        /// The stand-in has no lens: size and border are not drawn.</summary>
        public static gPoint getUserMagnifierPoint(vdDocument doc, int magnification, int size, int border)
        {
            if (doc == null) return null;
            doc.Prompt("Magnifier: pick a point");
            doc.ActionUtility.getUserPoint(out gPoint p);
            doc.Prompt("");
            if (p != null)
            {
                doc.ActiveRender.ViewCenter = p;
                doc.ActiveRender.ViewSize = doc.ActiveRender.ViewSize / Math.Max(1, magnification);
            }
            return p;
        }
    }
}

namespace MiviTro.Professional.Utilities
{
    using System.Globalization;

    public static class vdParse
    {
        /// <summary>Reads "x,y" or "x,y,z" (numbers with a dot); null if the text is not a point.</summary>
        public static gPoint Point(string text)
        {
            if (text == null) return null;
            var parts = text.Split(',');
            if (parts.Length < 2 || parts.Length > 3) return null;
            var v = new double[3];
            for (int i = 0; i < parts.Length; i++)
                if (!double.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v[i])) return null;
            return new gPoint(v[0], v[1], v[2]);
        }
    }
}
