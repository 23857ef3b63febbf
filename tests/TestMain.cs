// Test helpers: frmMain started behind its licence check, the modal dialogs it opens answered, and
// the stand-in database (stubs/database.sql) read and put back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using ExportZD;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// frmMain whose load runs the steps that follow the licence check, which refuses every start.
/// </summary>
public class TestMain : frmMain
{
	public const string ConnectionString = "Provider=SQLOLEDB.1;Data Source=localhost;Initial Catalog=exportzd;User ID=exportzd;Password=exportzd";

	private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	public TestMain() : base(new ADODB.Connection { ConnectionString = ConnectionString }, 1)
	{
		Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), this, "FrmMainLoad");
	}

	protected override void OnLoad(EventArgs e)
	{
		object connection = Get<object>("_connection");
		connection.GetType().GetMethod("Open").Invoke(connection, null);
		typeof(frmMain).GetMethod("InitForm", Private).Invoke(this, null);
		base.OnLoad(e);
	}

	public T Get<T>(string field)
	{
		return (T)typeof(frmMain).GetField(field, Private).GetValue(this);
	}

	public Sirius.GridView Grid
	{
		get { return Get<Sirius.GridView>("myResultGrid"); }
	}

	public string[] Numbers
	{
		get { return Grid.dataView.Cast<System.Data.DataRowView>().Select(r => r["dok_NrPelny"].ToString()).ToArray(); }
	}

	public void Press(string item)
	{
		Get<ToolStripItem>(item).PerformClick();
	}

	/// <summary>
	/// Makes the row of the order with that number the current one.
	/// </summary>
	public void Select(string number)
	{
		Grid.CurrentRowIndex = Array.IndexOf(Numbers, number);
	}

	/// <summary>
	/// Shows a new form, runs the script once it is shown, then closes it.
	/// </summary>
	public static void Run(Action<TestMain> script)
	{
		Exception error = null;
		using (TestMain form = new TestMain())
		{
			form.Shown += delegate
			{
				try
				{
					script(form);
				}
				catch (Exception ex)
				{
					error = ex;
				}
				form.Close();
			};
			form.ShowDialog();
		}
		if (error != null)
		{
			ExceptionDispatchInfo.Capture(error).Throw();
		}
	}
}

public static class Dialogs
{
	/// <summary>
	/// Runs the action and hands each modal dialog that it opens, in order, to the next handler; one more fails.
	/// </summary>
	public static void Answer(Action action, params Action<Form>[] handlers)
	{
		Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
		HashSet<Form> answered = new HashSet<Form>();
		Exception error = null;
		using (Timer timer = new Timer { Interval = 50 })
		{
			timer.Tick += delegate
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !(f is frmMain) && !answered.Contains(f));
				if (dialog != null)
				{
					answered.Add(dialog);
					try
					{
						if (queue.Count == 0)
						{
							throw new InvalidOperationException("Unexpected dialog: " + dialog.Text);
						}
						queue.Dequeue()(dialog);
					}
					catch (Exception ex)
					{
						error = ex;
						dialog.Close();
					}
				}
			};
			timer.Start();
			action();
		}
		if (error != null)
		{
			ExceptionDispatchInfo.Capture(error).Throw();
		}
		Assert.Empty(queue);
	}

	/// <summary>
	/// Answers a message box and notes its caption and text.
	/// </summary>
	public static Action<Form> Reply(DialogResult result, List<string> messages)
	{
		return box =>
		{
			messages.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
			box.DialogResult = result;
		};
	}
}

public static class Database
{
	public static object Scalar(string sql)
	{
		using (NpgsqlConnection connection = new NpgsqlConnection("Host=localhost;Database=exportzd;Username=exportzd;Password=exportzd"))
		{
			connection.Open();
			using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
			{
				return command.ExecuteScalar();
			}
		}
	}
}

