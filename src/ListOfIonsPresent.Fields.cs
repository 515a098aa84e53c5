/*
 * Adds one static list field to the partial ListOfIonsPresent form.
 */
using System.Collections;
using System.Windows.Forms;
using System.Security.Permissions;
using ZedGraph;

namespace SyroZo
{   
	public partial class ListOfIonsPresent : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static, so all form instances share one list; items are untyped objects.
		/// </summary>
		public static ArrayList listofOthersAddedLOIP=new ArrayList();
	}
}
