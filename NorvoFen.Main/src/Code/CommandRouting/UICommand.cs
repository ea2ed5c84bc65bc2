/*
 * Carries a command's name and a state object; constructors set either, both or neither, and both
 * can change later.
 */
namespace NorvoFen.Main.Code.CommandRouting
{
	public class UICommand
	{
		public	UICommand()
		{}

		public	UICommand(string name)
		{
			this.Name = name;
		}

		/// <summary>
		/// A single string argument binds to the name overload, so a string state needs the
		/// two-argument form.
		/// </summary>
		public	UICommand(object state)
		{
			this.State = state;
		}

		public	UICommand(string name, object state)
		{
			this.Name = name;
			this.State = state;
		}

		#region Properties

		public	string			Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public	object			State
		{
			get
			{
				return _state;
			}
			set
			{
				_state = value;
			}
		}

		#endregion Properties

		#region Fields

		private string			_name;
		private object			_state;

		#endregion Fields
	}
}
