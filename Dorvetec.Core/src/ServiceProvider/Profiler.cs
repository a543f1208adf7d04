/*
 * Samples the thread that calls Start: a background probe thread repeatedly suspends that thread,
 * captures its stack trace and resumes it, while a second background thread resumes it if a
 * suspension lasts too long. Stop ends both loops, joins them and folds the collected traces into
 * a call tree of ProfilerNode counts under a synthetic root. Reports turn counts into percentages,
 * either as indented text lines sent to Debug output and optionally the Profiler trace source, or
 * as a TreeView in a modal form. Dispose stops a running session and emits the report, so a using
 * block around Profiler.Trace() profiles its body.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Dorvetec.ServiceProvider
{
    public class Profiler : IDisposable
    {
        // Profiler stats
        int deadlocks;
        int resumeFailures;
        int captureFailures;

        // Configuration
        int framesToSkip;
        int probeDelay;

        // Profiling
        Thread probeThread;
        Thread monitoredThread;
        Thread deadlockThread;
        Stopwatch swSuspended, swProfiling;
        /// <summary>
        /// 0 when the monitored thread is not being sampled, 1 from just before Suspend, 2 once the
        /// detector has seen 1 on one of its 50 ms ticks; shared by the probe and detector threads.
        /// </summary>
        volatile int deadlockState;
        volatile bool running;

        // Top of profiling tree
        ProfilerNode root;

        // Output
        bool gui;
        bool log;

        /// <summary>
        /// Written only by the probe thread and read by Process after Stop has joined that thread,
        /// so the two never use it at the same time.
        /// </summary>
        List<StackTrace> stacktraces;

        public Profiler()
            : this(false)
        {
        }

        private Profiler(bool auto)
        {
            this.root = new ProfilerNode("<ROOT>");

            this.swSuspended = new Stopwatch();
            this.swProfiling = new Stopwatch();

            this.probeDelay = 1;
            // Counts the frames beneath this constructor. Example: built through Trace from Caller
            // inside Main, the constructor sees 4 frames, so framesToSkip is 3; a later sample of
            // 5 frames is folded from index 2, the method Caller called, leaving out Caller and
            // Main.
            this.framesToSkip = new StackTrace().FrameCount - 1;

            this.stacktraces = new List<StackTrace>();

            if (auto) Start();
        }

        public static Profiler Trace()
        {
            return new Profiler(true);
        }

        public Profiler WithGUI()
        {
            this.gui = true;
            return this;
        }

        public Profiler WithLog()
        {
            this.log = true;
            return this;
        }

        /// <summary>
        /// Positive depth hides more outer frames, negative shows more of them; the value is
        /// clamped at zero.
        /// </summary>
        public Profiler AdjustDepth(int depth)
        {
            this.framesToSkip += depth;
            if (this.framesToSkip < 0)
                this.framesToSkip = 0;
            return this;
        }

        /// <summary>
        /// Emits the full report, system frames included, as a modal window when WithGUI was used
        /// and as printed lines otherwise.
        /// </summary>
        public void Dispose()
        {
            if (this.running)
                Stop();

            if (this.gui)
                ShowReport(false);
            else
                PrintReport(false);
        }

        public void Start()
        {
            if (this.running)
                throw new InvalidOperationException();

            this.swProfiling.Start();

            this.running = true;
            this.monitoredThread = Thread.CurrentThread;

            this.deadlockThread = new Thread(Deadlock);
            this.deadlockThread.IsBackground = true;
            this.deadlockThread.Name = "Profiler deadlock detector";
            this.deadlockThread.Start();

            this.probeThread = new Thread(Probe);
            this.probeThread.IsBackground = true;
            this.probeThread.Name = "Profiler probe";
            this.probeThread.Start();
        }

        public void Stop()
        {
            this.swProfiling.Stop();

            // Clearing running ends both background loops; joining them before Process means no
            // sample is still being added while the list is folded into the tree.
            this.running = false;
            this.probeThread.Join();
            this.probeThread = null;
            this.deadlockThread.Join();
            this.deadlockThread = null;
            this.monitoredThread = null;

            Process();
        }

        public List<string> GetReport(bool skipSystem)
        {
            return CreateReport(skipSystem, 100, 100, this.root, 0);
        }

        public void PrintReport(bool skipSystem)
        {
            List<string> report = GetReport(skipSystem);

            foreach (string s in report)
            {
                Debug.Print(s);
                if (this.log)
                    DorvetecTrace.Profiler.TraceVerbose(s);
            }
        }

        public void ShowReport(bool skipSystem)
        {
            using (Form f = new Form())
            {
                f.Text = "Profiler";
                // Title fields: T is wall time while profiling, OH the share of that time the
                // target spent suspended for sampling, then capture failures, detected deadlocks
                // and resume failures when non-zero.
                if (swProfiling.ElapsedTicks > 0)
                    f.Text = f.Text + ", T: " + swProfiling.ElapsedMilliseconds + "ms";
                if (swSuspended.ElapsedTicks > 0 && swProfiling.ElapsedTicks > 0)
                    f.Text = f.Text + ", OH: " + (swSuspended.ElapsedTicks * 100 / swProfiling.ElapsedTicks) + "%";
                if (captureFailures > 0) f.Text += ", CF: " + captureFailures;
                if (deadlocks > 0) f.Text += ", DL: " + deadlocks;
                if (resumeFailures > 0) f.Text += ", RF: " + resumeFailures;
                f.Width = 640;
                f.Height = 480;
                
                TreeView tv = new TreeView();
                tv.Font = new Font(FontFamily.GenericMonospace, 8f);
                TreeNode node = CreateTree(skipSystem, 100, 100, this.root);
                tv.Nodes.Add(node);
                tv.Dock = DockStyle.Fill;
                f.Controls.Add(tv);

                f.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the same hierarchy as CreateReport but as TreeView nodes; a branch under 0.01% of
        /// all samples yields null and its parent leaves it out.
        /// </summary>
        private TreeNode CreateTree(bool skipSystem, decimal tpct, decimal lpct, ProfilerNode node)
        {
            if (tpct < 0.01m) return null;
            
            bool sys = node.method.StartsWith("System.") || node.method.StartsWith("Microsoft.");

            var calls = node.calls.Values.OrderByDescending(k => k.count);
            int sc = node.calls.Values.Select(k => k.count).Sum();

            // Columns: share of all samples, share among siblings, self share and raw count.
            // Example: tpct 40, count 10 and children counts 6 and 2 give sc 8 and self 40 × 2 /
            // 10 = 8%; the child with 6 gets lpct 75 and tpct 30.
            TreeNode n = new TreeNode(tpct.ToString("0.00").PadLeft(6) + "% " + lpct.ToString("0.00").PadLeft(6) + 
                "% " + (tpct * (node.count - sc) / node.count).ToString("0.00").PadLeft(6) + "% " + node.count.ToString().PadLeft(6) + " " + node);
            if (tpct >= 5) n.Expand();

            foreach (ProfilerNode call in calls)
            {
                decimal l = call.count * 100m / sc;
                TreeNode s = CreateTree(skipSystem, l * tpct / 100m, l, call);
                if (s == null)
                    continue;
                n.Nodes.Add(s);
            }

            // With skipSystem, a System or Microsoft frame with exactly one surviving child is
            // replaced by that child, shortening chains of framework calls.
            if (sys && skipSystem && n.Nodes.Count == 1)
            {
                TreeNode only = n.Nodes[0];
                only.Remove();
                return only;
            }

            return n;
        }

        /// <summary>
        /// Depth-first walk producing one line per node, children in descending count order and
        /// indented one space per level; tab is the current depth.
        /// </summary>
        private List<string> CreateReport(bool skipSystem, decimal tpct, decimal lpct, ProfilerNode node, int tab)
        {
            if (tpct < 0.01m) return new List<string>();

            bool sys = node.method.StartsWith("System.") || node.method.StartsWith("Microsoft.");

            var calls = node.calls.Values.OrderByDescending(k => k.count);
            int sc = node.calls.Values.Select(k => k.count).Sum();

            var report = new List<string>();
            report.Add(
                tpct.ToString("0.00").PadLeft(6) + "% " + lpct.ToString("0.00").PadLeft(6) + 
                "% " + (tpct * (node.count - sc) / node.count).ToString("0.00").PadLeft(6) + "% " + node.count.ToString().PadLeft(6) + " " + "".PadLeft(tab, ' ') + node);

            foreach (ProfilerNode call in calls)
            {
                decimal l = call.count * 100m / sc;
                var s = CreateReport(skipSystem, l * tpct / 100m, l, call, tab + 1);
                report.AddRange(s);
            }

            // With skipSystem, a System or Microsoft frame with no surviving children is dropped;
            // unlike the tree view, one with children is kept.
            if (sys && skipSystem && report.Count == 1)
            {
                report.Clear();
                return report;
            }

            return report;
        }

        /// <summary>
        /// Watchdog for long suspensions: a state of 1 seen on one tick becomes 2, and if it is
        /// still 2 on the next tick the monitored thread is resumed and counted as a deadlock, so a
        /// suspension is cut short after roughly 50 to 100 ms.
        /// </summary>
        private void Deadlock()
        {
            while (this.running)
            {
                Thread.Sleep(50);
                if (this.deadlockState == 1)
                {
                    this.deadlockState = 2;
                }
                else if (this.deadlockState == 2)
                {
                    try
                    {
                        this.deadlocks++;
                        this.monitoredThread.Resume();
                    }
                    catch { }

                    this.deadlockState = 1;
                }
            }
        }

        /// <summary>
        /// The state is set before suspending so the detector can step in, and the finally block
        /// always clears it and resumes the thread even if every capture attempt failed; returns
        /// null when no trace was taken.
        /// </summary>
        private StackTrace GetStackTrace()
        {
            StackTrace st = null;

            this.swSuspended.Start();
            this.deadlockState = 1;

            this.monitoredThread.Suspend();

            int i;
            try
            {
                for (i = 5; i > 0 && st == null; )
                {
                    try
                    {
                        i--;
                        st = new StackTrace(this.monitoredThread, true);
                    }
                    catch { Thread.Sleep(0); }
                }
            }
            finally
            {
                this.deadlockState = 0;
                // Resume is repeated until it throws, which happens once the thread is no longer
                // suspended, including when the detector already resumed it. Normally the first
                // call succeeds and the second throws, leaving i at 3; i reaching 0 means five
                // calls all succeeded and counts as a resume failure.
                for (i = 5; i > 0;)
                {
                    try
                    {
                        i--;
                        monitoredThread.Resume();
                    }
                    catch { break; }
                }
                if (i == 0) this.resumeFailures++;
                this.swSuspended.Stop();
            }

            return st;
        }

        private void Probe()
        {
            while (this.running)
            {
                var st = GetStackTrace();
                if (st != null)
                {
                    this.stacktraces.Add(st);
                    // Only successful captures are followed by this pause; failed ones are counted
                    // and retried at once.
                    Thread.Sleep(this.probeDelay);
                }
                else
                {
                    this.captureFailures++;
                }
            }
        }

        /// <summary>
        /// Folds each sample into the tree from the outermost kept frame inward: each frame steps
        /// one level down, reusing the child with the same signature or creating it, so a node's
        /// count is the number of samples whose stack passed through that call path. The raw
        /// samples are then discarded.
        /// </summary>
        private void Process()
        {
            foreach (var st in this.stacktraces)
            {
                ProfilerNode parent = this.root;
                parent.count++;
                StackFrame[] frames = st.GetFrames();

                // Math.Min keeps the start index inside the array when framesToSkip is 0; if a
                // sample has fewer frames than framesToSkip the loop does not run and only the
                // root is counted.
                for (int i = Math.Min(frames.Length - framesToSkip, frames.Length - 1); i >= 0; i--)
                {
                    StackFrame frame = frames[i];
                    var meth = frame.GetMethod();
                    // The key joins declaring type, method name and parameter type names, so
                    // overloads become separate nodes; methods without a declaring type are shown
                    // as <native>.
                    string name = (meth.DeclaringType == null ? "<native>" : meth.DeclaringType.FullName) + "." + meth.Name +
                        "(" + string.Join(", ", meth.GetParameters().Select(p => p.ParameterType.Name)
                        .ToArray()) + ")";

                    ProfilerNode node;
                    if (parent.calls.TryGetValue(name, out node))
                    {
                        node.count++;
                    }
                    else
                    {
                        node = new ProfilerNode(name);
                        parent.calls[name] = node;
                    }

                    parent = node;
                }
            }
            this.stacktraces.Clear();
        }
    }

    /// <summary>
    /// One call-tree node: method is the display key, calls maps each callee key to its child, and
    /// count starts at 1 because a node is created on its first visit.
    /// </summary>
    class ProfilerNode
    {
        public int count;
        public string method;
        public Dictionary<string, ProfilerNode> calls;

        public ProfilerNode(string method)
        {
            this.method = method;
            this.calls = new Dictionary<string, ProfilerNode>();
            this.count = 1;
        }

        public override string ToString()
        {
            return method;
        }
    }
}
