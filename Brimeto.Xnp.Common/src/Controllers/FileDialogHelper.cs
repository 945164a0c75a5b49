/*
 * Builds the filter string for a Windows Forms file dialog: each filter renders as "Name
 * (patterns)|patterns" with its patterns joined by ';', and the set joins its filters with '|'.
 */
using System.Text;

namespace Brimeto.Xnp.Common.Controllers {
	public class FileDialogHelper {
		public class DlgFilters {
			public class DlgFilter {
				public string Name {
					get;
					set;
				}
				public string[] Exts {
					get;
					set;
				}
				public override string ToString() {
					StringBuilder sb = new StringBuilder();
					if(Exts!=null && Exts.Length>0) {
						for(int i=0;i<Exts.Length;i++) {
							if (i != 0)
								sb.AppendFormat(";{0}",Exts[i].ToString());
							else
								sb.AppendFormat("{0}",Exts[i].ToString());
						}
					} else
						sb.AppendFormat("*.*");

					// For Name "Xml" and Exts {"*.var","*.xml"} this gives "Xml
					// (*.var;*.xml)|*.var;*.xml"; with null or empty Exts both halves are "*.*".
					// An empty or null Filters array makes the whole set render as an empty
					// string.
					return $"{Name} ({sb.ToString()})|{sb.ToString()}";
				}
			}
			public DlgFilter[] Filters {
				get;
				set;
			}
			public override string ToString() {
				StringBuilder sb = new StringBuilder();
				if (Filters != null && Filters.Length > 0) {
					for (int i = 0; i < Filters.Length; i++) {
						if (i != 0)
							sb.AppendFormat("|{0}", Filters[i].ToString());
						else
							sb.AppendFormat("{0}", Filters[i].ToString());
					}
				}

				return sb.ToString(); 
			}
		}

	}
}
