using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Record that is a node of a tree: its parent is a record of the same type (null for a root).
	/// </summary>
	public interface ITreeItem<T> : IRecord where T : ITreeItem<T>
	{
		T Parent { get; set; }
	}

	/// <summary>
	/// Action of a tree browser (the tree counterpart of BrowserAction).
	/// </summary>
	public abstract class TreeAction<T> : BrowserActionBase where T : ITreeItem<T>
	{
		public TreeBrowser<T> Browser { get; internal set; }
	}

	/// <summary>
	/// Browser showing all records of T as a tree by their Parent, with a toolbar of tree actions.
	/// </summary>
	public class TreeBrowser<T> : UserControl where T : ITreeItem<T>
	{
		protected ToolStrip tsActions;
		protected TreeView tvNodes;
		private readonly List<TreeAction<T>> actions = new List<TreeAction<T>>();
		private readonly List<T> nodes = new List<T>();

		public TreeBrowser()
		{
			tvNodes = new TreeView();
			tvNodes.Dock = DockStyle.Fill;
			tvNodes.HideSelection = false;
			tvNodes.AfterSelect += delegate { UpdateActions(); };
			tvNodes.KeyDown += delegate (object s, KeyEventArgs e)
			{
				foreach (TreeAction<T> a in actions.ToArray())
					if (!e.Handled) a.ProcessKeyDown(e);
			};
			tsActions = new ToolStrip();
			tsActions.GripStyle = ToolStripGripStyle.Hidden;
			Controls.Add(tvNodes);
			Controls.Add(tsActions);
		}

		public IEnumerable<T> AllNodes
		{
			get { return nodes; }
		}

		public T CurrentRecord
		{
			get { return tvNodes.SelectedNode == null ? default(T) : (T)tvNodes.SelectedNode.Tag; }
		}

		/// <summary>
		/// A new record is created under the current node.
		/// </summary>
		public virtual void CopyFromCurrent(T current, T child)
		{
			child.Parent = current;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!DorvetecEnv.Design) Reload();
		}

		/// <summary>
		/// Reads all records again and rebuilds the tree, keeping the selected node.
		/// </summary>
		public void Reload()
		{
			long selected = CurrentRecord == null ? 0 : CurrentRecord.ID;
			nodes.Clear();
			using (IPersistence p = Services.Get<IPersistence>())
				nodes.AddRange(p.GetAll<T>());
			Dictionary<long, TreeNode> byId = new Dictionary<long, TreeNode>();
			foreach (T r in nodes)
				byId[r.ID] = new TreeNode(r.ToString()) { Tag = r };
			tvNodes.BeginUpdate();
			tvNodes.Nodes.Clear();
			foreach (T r in nodes)
			{
				TreeNode parent;
				if (r.Parent != null && byId.TryGetValue(r.Parent.ID, out parent))
					parent.Nodes.Add(byId[r.ID]);
				else
					tvNodes.Nodes.Add(byId[r.ID]);
			}
			tvNodes.EndUpdate();
			TreeNode sel;
			if (byId.TryGetValue(selected, out sel))
				tvNodes.SelectedNode = sel;
			UpdateActions();
		}

		public TAction AddAction<TAction>() where TAction : TreeAction<T>
		{
			TAction action = ServicesHelper.Create<TAction>();
			action.Browser = this;
			actions.Add(action);
			action.OnRegistered();
			ToolStripItem button = action.BuildToolStripButton();
			if (button != null)
			{
				tsActions.Items.Add(button);
				action.RegisterControl(button);
			}
			UpdateActions();
			return action;
		}

		private void UpdateActions()
		{
			int count = tvNodes.SelectedNode == null ? 0 : 1;
			foreach (TreeAction<T> a in actions)
			{
				a.Available = a.Global || count == 1;
				a.OnSelectionChanged(count);
			}
		}
	}
}
