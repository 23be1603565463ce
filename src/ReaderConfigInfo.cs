/*
 * OptionVersionInfo stores an optional minimum and maximum version and formats them as range text.
 * ReaderConfigInfo links a configuration option's name and OID to its UI controls, exposes its
 * enabled state through a check box, and sorts by OID.
 */
using System;
using System.Linq;
using System.Text;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ELBETO.UniversalProgrammer.ReaderConfig.DataMapper {
	public class OptionVersionInfo {
		public ReaderConfigInfo ConfigInfo { get; set; }
		public string MinVersion { get; set; }
		public string MaxVersion { get; set; }

		/// <summary>
		/// Examples: min "1.0" only gives "1.0+"; max "2.0" only gives "&lt;=2.0"; both give
		/// "1.0-2.0"; neither gives "".
		/// </summary>
		public override string ToString() {
			StringBuilder bldr = new StringBuilder();
			if (!string.IsNullOrEmpty(MinVersion)) {
				if (string.IsNullOrEmpty(MaxVersion)) {
					bldr.Append(MinVersion + "+");
				} else {
					bldr.Append(MinVersion);
				}
			}
			if (!string.IsNullOrEmpty(MaxVersion)) {
				if (string.IsNullOrEmpty(MinVersion)) {
					bldr.Append("<=" + MaxVersion);
				} else {
					bldr.Append("-" + MaxVersion);
				}
			}

			return bldr.ToString();
		}

		public bool IsValid {
			get {
				// Valid when at least one bound is set.
				return !string.IsNullOrEmpty(MinVersion) || !string.IsNullOrEmpty(MaxVersion);
			}
		}
	}

	public class ReaderConfigInfo : IComparable<ReaderConfigInfo>  {
		public string Name { get; set; }
		public string OID { get; set; }
		public OptionVersionInfo VersionInfo { get; set; }
		public string RelatedOID { get; set; }
		public XtraTabPage TabPage { get; set; }
		public ScrollableControl ContentControl { get; set; }
		public ComboBoxEdit VersionComboBox { get; set; }
		public bool IsEnabled {
			get {
				// Without a check box the option reads as disabled, and setting the value is
				// ignored.
				if (CheckEditControl != null) {
					return CheckEditControl.Checked;
				} else
					return false;
			}
			set {
				if (CheckEditControl != null) {
					CheckEditControl.Checked = value;
				}
			}
		}
		public CheckEdit CheckEditControl { get; set; }

		public ReaderConfigInfo(string name, string oid, CheckEdit checkEditControl) {
			Name = name;
			OID = oid;
			CheckEditControl = checkEditControl;
		}

		public int CompareTo(ReaderConfigInfo other) {
			// This is a culture-aware string comparison, not a numeric one: "1.10" sorts before
			// "1.9".
			return OID.CompareTo(other.OID);
		}
	}
}
