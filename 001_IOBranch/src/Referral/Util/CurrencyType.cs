using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral.Util
{
	[global::Android.Runtime.Register ("io/branch/referral/util/CurrencyType", DoNotGenerateAcw=true)]
	public sealed class CurrencyType : global::Java.Lang.Enum
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/util/CurrencyType", typeof (CurrencyType));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal CurrencyType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::Android.Runtime.Register ("getValue", "(Ljava/lang/String;)Lio/branch/referral/util/CurrencyType;", "")]
		public static unsafe IO.Branch.Referral.Util.CurrencyType? GetValue (string? name)
		{
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getValue.(Ljava/lang/String;)Lio/branch/referral/util/CurrencyType;", __args);
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.CurrencyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lio/branch/referral/util/CurrencyType;", "")]
		public static unsafe IO.Branch.Referral.Util.CurrencyType? ValueOf (string? name)
		{
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/branch/referral/util/CurrencyType;", __args);
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.CurrencyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lio/branch/referral/util/CurrencyType;", "")]
		public static unsafe IO.Branch.Referral.Util.CurrencyType?[] Values ()
		{
			const string __id = "values.()[Lio/branch/referral/util/CurrencyType;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (IO.Branch.Referral.Util.CurrencyType?[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (IO.Branch.Referral.Util.CurrencyType));
		}

		/// <summary>
		/// Cached JNI field ID for the Java static field AED. IntPtr.Zero marks "not looked up
		/// yet", and every constant below keeps its own field of this kind, used only by its own
		/// getter.
		/// </summary>
		static IntPtr id_AED;
		[global::Android.Runtime.Register ("AED")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Aed {
			get  {
				if (id_AED == IntPtr.Zero)
					id_AED = JNIEnv.GetStaticFieldID (class_ref, "AED", "Lio/branch/referral/util/CurrencyType;");
				// Worked trace: on the first read of Aed, id_AED is zero, so the ID is resolved
				// and stored, and then the field is read. A second read skips straight to this
				// line. Every read still crosses JNI and produces a fresh local reference, which
				// GetObject takes over and releases.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_AED), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the field ID behind Afn. It is only written once, the first time the getter finds
		/// it zero.
		/// </summary>
		static IntPtr id_AFN;
		[global::Android.Runtime.Register ("AFN")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Afn {
			get  {
				// The zero check is what makes the lookup lazy. If it were removed, every read of
				// Afn would repeat GetStaticFieldID.
				if (id_AFN == IntPtr.Zero)
					id_AFN = JNIEnv.GetStaticFieldID (class_ref, "AFN", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_AFN), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_ALL;
		/// <summary>
		/// The string here and the one passed to GetStaticFieldID must both name the Java field
		/// ALL. Renaming one without the other would break the binding.
		/// </summary>
		[global::Android.Runtime.Register ("ALL")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? All {
			get  {
				if (id_ALL == IntPtr.Zero)
					id_ALL = JNIEnv.GetStaticFieldID (class_ref, "ALL", "Lio/branch/referral/util/CurrencyType;");
				// All reads the Java static field on every access rather than caching the wrapper,
				// so it always reflects the object the Java class holds.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_ALL), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Per-constant ID cache for Amd. It is static because a JNI field ID belongs to the class,
		/// not to any instance.
		/// </summary>
		static IntPtr id_AMD;
		[global::Android.Runtime.Register ("AMD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Amd {
			get  {
				if (id_AMD == IntPtr.Zero)
					id_AMD = JNIEnv.GetStaticFieldID (class_ref, "AMD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_AMD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for ANG, resolved against class_ref on first use.
		/// </summary>
		static IntPtr id_ANG;
		[global::Android.Runtime.Register ("ANG")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Ang {
			get  {
				if (id_ANG == IntPtr.Zero)
					id_ANG = JNIEnv.GetStaticFieldID (class_ref, "ANG", "Lio/branch/referral/util/CurrencyType;");
				// TransferLocalRef passes ownership of the local reference to GetObject, which
				// frees it after finding or creating the managed peer.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_ANG), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Starts as IntPtr.Zero when the type loads. Aoa fills it in on its first read.
		/// </summary>
		static IntPtr id_AOA;
		[global::Android.Runtime.Register ("AOA")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Aoa {
			get  {
				// JNI field IDs stay valid while the class remains loaded, so a looked-up ID can
				// be reused for the life of the process.
				if (id_AOA == IntPtr.Zero)
					id_AOA = JNIEnv.GetStaticFieldID (class_ref, "AOA", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_AOA), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for ARS. Each property owns a separate cache field, so a block copied to add a
		/// constant needs its field, check, lookup and read renamed together.
		/// </summary>
		static IntPtr id_ARS;
		[global::Android.Runtime.Register ("ARS")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Ars {
			get  {
				if (id_ARS == IntPtr.Zero)
					id_ARS = JNIEnv.GetStaticFieldID (class_ref, "ARS", "Lio/branch/referral/util/CurrencyType;");
				// Ars returns whatever wrapper GetObject produces for the Java object. Whether two
				// reads yield the same managed instance depends on GetObject's peer lookup, not on
				// this code.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_ARS), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID used only by Aud.
		/// </summary>
		static IntPtr id_AUD;
		[global::Android.Runtime.Register ("AUD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Aud {
			get  {
				// On the first call the ID is zero and the branch runs. On every later call the ID
				// is non-zero and the read below uses it directly.
				if (id_AUD == IntPtr.Zero)
					id_AUD = JNIEnv.GetStaticFieldID (class_ref, "AUD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_AUD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lazily filled JNI ID of the Java field AWG.
		/// </summary>
		static IntPtr id_AWG;
		[global::Android.Runtime.Register ("AWG")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Awg {
			get  {
				if (id_AWG == IntPtr.Zero)
					id_AWG = JNIEnv.GetStaticFieldID (class_ref, "AWG", "Lio/branch/referral/util/CurrencyType;");
				// GetStaticObjectField uses class_ref and the cached ID. It returns a local
				// reference, and GetObject releases it after wrapping.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_AWG), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache for Azn, shared by all callers because the field is static.
		/// </summary>
		static IntPtr id_AZN;
		[global::Android.Runtime.Register ("AZN")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Azn {
			get  {
				// If two threads read Azn at the same moment before the cache is set, both may
				// perform the lookup. Each then stores an ID for the same Java field.
				if (id_AZN == IntPtr.Zero)
					id_AZN = JNIEnv.GetStaticFieldID (class_ref, "AZN", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_AZN), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the JNI ID for BAM once Bam has been read.
		/// </summary>
		static IntPtr id_BAM;
		[global::Android.Runtime.Register ("BAM")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Bam {
			get  {
				if (id_BAM == IntPtr.Zero)
					id_BAM = JNIEnv.GetStaticFieldID (class_ref, "BAM", "Lio/branch/referral/util/CurrencyType;");
				// No caching of the result happens here, only of the ID above, so each read costs
				// one JNI field access plus wrapping.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BAM), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until the first Bbd read resolves the Java field BBD.
		/// </summary>
		static IntPtr id_BBD;
		[global::Android.Runtime.Register ("BBD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Bbd {
			get  {
				if (id_BBD == IntPtr.Zero)
					id_BBD = JNIEnv.GetStaticFieldID (class_ref, "BBD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BBD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID cache for Bdt.
		/// </summary>
		static IntPtr id_BDT;
		[global::Android.Runtime.Register ("BDT")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Bdt {
			get  {
				if (id_BDT == IntPtr.Zero)
					id_BDT = JNIEnv.GetStaticFieldID (class_ref, "BDT", "Lio/branch/referral/util/CurrencyType;");
				// Bdt wraps the Java constant; the nullable return type covers a null field value.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BDT), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID for BGN, resolved on demand.
		/// </summary>
		static IntPtr id_BGN;
		[global::Android.Runtime.Register ("BGN")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Bgn {
			get  {
				// Guard that keeps Bgn from repeating the JNI name lookup on every read.
				if (id_BGN == IntPtr.Zero)
					id_BGN = JNIEnv.GetStaticFieldID (class_ref, "BGN", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BGN), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID of the Java static field BHD.
		/// </summary>
		static IntPtr id_BHD;
		[global::Android.Runtime.Register ("BHD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Bhd {
			get  {
				if (id_BHD == IntPtr.Zero)
					id_BHD = JNIEnv.GetStaticFieldID (class_ref, "BHD", "Lio/branch/referral/util/CurrencyType;");
				// The local reference from the field read lives only until GetObject has wrapped
				// it.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BHD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Bif's private ID slot; IntPtr.Zero means unresolved.
		/// </summary>
		static IntPtr id_BIF;
		[global::Android.Runtime.Register ("BIF")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Bif {
			get  {
				if (id_BIF == IntPtr.Zero)
					id_BIF = JNIEnv.GetStaticFieldID (class_ref, "BIF", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BIF), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache backing Bmd.
		/// </summary>
		static IntPtr id_BMD;
		[global::Android.Runtime.Register ("BMD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Bmd {
			get  {
				if (id_BMD == IntPtr.Zero)
					id_BMD = JNIEnv.GetStaticFieldID (class_ref, "BMD", "Lio/branch/referral/util/CurrencyType;");
				// Each access re-reads the Java static field through JNI, then wraps the result.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BMD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Filled by the first call to Bnd and reused afterwards.
		/// </summary>
		static IntPtr id_BND;
		[global::Android.Runtime.Register ("BND")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Bnd {
			get  {
				// Skipped once the ID is known, so only the first read pays for name resolution.
				if (id_BND == IntPtr.Zero)
					id_BND = JNIEnv.GetStaticFieldID (class_ref, "BND", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BND), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_BOB;
		/// <summary>
		/// Binds Bob to the Java field BOB. The name is kept as it appears in Java, only recased.
		/// </summary>
		[global::Android.Runtime.Register ("BOB")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Bob {
			get  {
				if (id_BOB == IntPtr.Zero)
					id_BOB = JNIEnv.GetStaticFieldID (class_ref, "BOB", "Lio/branch/referral/util/CurrencyType;");
				// Reads BOB through the cached ID and hands the local reference to GetObject.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BOB), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID slot for Bov.
		/// </summary>
		static IntPtr id_BOV;
		[global::Android.Runtime.Register ("BOV")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Bov {
			get  {
				// First-use lookup. Later reads of Bov reuse the stored ID.
				if (id_BOV == IntPtr.Zero)
					id_BOV = JNIEnv.GetStaticFieldID (class_ref, "BOV", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BOV), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached JNI field ID for Brl.
		/// </summary>
		static IntPtr id_BRL;
		[global::Android.Runtime.Register ("BRL")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Brl {
			get  {
				if (id_BRL == IntPtr.Zero)
					id_BRL = JNIEnv.GetStaticFieldID (class_ref, "BRL", "Lio/branch/referral/util/CurrencyType;");
				// GetObject returns the managed peer for the Java enum constant held in BRL.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BRL), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Bsd is first read.
		/// </summary>
		static IntPtr id_BSD;
		[global::Android.Runtime.Register ("BSD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Bsd {
			get  {
				if (id_BSD == IntPtr.Zero)
					id_BSD = JNIEnv.GetStaticFieldID (class_ref, "BSD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BSD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID backing Btn.
		/// </summary>
		static IntPtr id_BTN;
		[global::Android.Runtime.Register ("BTN")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Btn {
			get  {
				if (id_BTN == IntPtr.Zero)
					id_BTN = JNIEnv.GetStaticFieldID (class_ref, "BTN", "Lio/branch/referral/util/CurrencyType;");
				// The wrapper returned here holds a reference to the same Java constant that
				// Values would list for this name.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BTN), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID cache for Bwp.
		/// </summary>
		static IntPtr id_BWP;
		[global::Android.Runtime.Register ("BWP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Bwp {
			get  {
				// Lazy resolution happens once per process for this field.
				if (id_BWP == IntPtr.Zero)
					id_BWP = JNIEnv.GetStaticFieldID (class_ref, "BWP", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BWP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the field ID for BYN.
		/// </summary>
		static IntPtr id_BYN;
		[global::Android.Runtime.Register ("BYN")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Byn {
			get  {
				if (id_BYN == IntPtr.Zero)
					id_BYN = JNIEnv.GetStaticFieldID (class_ref, "BYN", "Lio/branch/referral/util/CurrencyType;");
				// Every read yields a wrapper around the Java constant BYN, released from its
				// local reference by GetObject.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BYN), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for Byr's field ID.
		/// </summary>
		static IntPtr id_BYR;
		[global::Android.Runtime.Register ("BYR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Byr {
			get  {
				// The ID is resolved only when Byr is first used, not when the class loads.
				if (id_BYR == IntPtr.Zero)
					id_BYR = JNIEnv.GetStaticFieldID (class_ref, "BYR", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BYR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for BZD, filled lazily.
		/// </summary>
		static IntPtr id_BZD;
		[global::Android.Runtime.Register ("BZD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Bzd {
			get  {
				if (id_BZD == IntPtr.Zero)
					id_BZD = JNIEnv.GetStaticFieldID (class_ref, "BZD", "Lio/branch/referral/util/CurrencyType;");
				// Bzd reads the static field directly; no managed state besides the ID is kept.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_BZD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID of the Java field CAD.
		/// </summary>
		static IntPtr id_CAD;
		[global::Android.Runtime.Register ("CAD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Cad {
			get  {
				if (id_CAD == IntPtr.Zero)
					id_CAD = JNIEnv.GetStaticFieldID (class_ref, "CAD", "Lio/branch/referral/util/CurrencyType;");
				// Cad's value comes straight from the Java class each time; the managed side
				// stores no copy.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_CAD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID slot behind Cdf.
		/// </summary>
		static IntPtr id_CDF;
		[global::Android.Runtime.Register ("CDF")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Cdf {
			get  {
				// Checked on every read; only a zero value triggers the lookup.
				if (id_CDF == IntPtr.Zero)
					id_CDF = JNIEnv.GetStaticFieldID (class_ref, "CDF", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_CDF), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache for Che.
		/// </summary>
		static IntPtr id_CHE;
		[global::Android.Runtime.Register ("CHE")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Che {
			get  {
				if (id_CHE == IntPtr.Zero)
					id_CHE = JNIEnv.GetStaticFieldID (class_ref, "CHE", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_CHE), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Chf has been read once.
		/// </summary>
		static IntPtr id_CHF;
		[global::Android.Runtime.Register ("CHF")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Chf {
			get  {
				if (id_CHF == IntPtr.Zero)
					id_CHF = JNIEnv.GetStaticFieldID (class_ref, "CHF", "Lio/branch/referral/util/CurrencyType;");
				// The local reference from GetStaticObjectField is consumed by GetObject because
				// of TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_CHF), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI field ID behind Chw.
		/// </summary>
		static IntPtr id_CHW;
		[global::Android.Runtime.Register ("CHW")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Chw {
			get  {
				// The first read stores the ID, and later reads branch past this lookup.
				if (id_CHW == IntPtr.Zero)
					id_CHW = JNIEnv.GetStaticFieldID (class_ref, "CHW", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_CHW), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for Clf, resolved on demand.
		/// </summary>
		static IntPtr id_CLF;
		[global::Android.Runtime.Register ("CLF")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Clf {
			get  {
				if (id_CLF == IntPtr.Zero)
					id_CLF = JNIEnv.GetStaticFieldID (class_ref, "CLF", "Lio/branch/referral/util/CurrencyType;");
				// Clf returns the wrapped Java constant read through the cached ID.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_CLF), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache slot for CLP's field ID.
		/// </summary>
		static IntPtr id_CLP;
		[global::Android.Runtime.Register ("CLP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Clp {
			get  {
				// Lookup guard for Clp; the ID never needs refreshing while the class stays
				// loaded.
				if (id_CLP == IntPtr.Zero)
					id_CLP = JNIEnv.GetStaticFieldID (class_ref, "CLP", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_CLP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID of the Java static field CNY.
		/// </summary>
		static IntPtr id_CNY;
		[global::Android.Runtime.Register ("CNY")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Cny {
			get  {
				if (id_CNY == IntPtr.Zero)
					id_CNY = JNIEnv.GetStaticFieldID (class_ref, "CNY", "Lio/branch/referral/util/CurrencyType;");
				// Each read of Cny performs one JNI field access.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_CNY), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for Cop.
		/// </summary>
		static IntPtr id_COP;
		[global::Android.Runtime.Register ("COP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Cop {
			get  {
				if (id_COP == IntPtr.Zero)
					id_COP = JNIEnv.GetStaticFieldID (class_ref, "COP", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_COP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Cou first resolves it.
		/// </summary>
		static IntPtr id_COU;
		[global::Android.Runtime.Register ("COU")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Cou {
			get  {
				if (id_COU == IntPtr.Zero)
					id_COU = JNIEnv.GetStaticFieldID (class_ref, "COU", "Lio/branch/referral/util/CurrencyType;");
				// Ownership of the returned local reference passes to GetObject.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_COU), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID slot for Crc.
		/// </summary>
		static IntPtr id_CRC;
		[global::Android.Runtime.Register ("CRC")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Crc {
			get  {
				// Only the first read resolves the field by name.
				if (id_CRC == IntPtr.Zero)
					id_CRC = JNIEnv.GetStaticFieldID (class_ref, "CRC", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_CRC), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache backing Cuc.
		/// </summary>
		static IntPtr id_CUC;
		[global::Android.Runtime.Register ("CUC")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Cuc {
			get  {
				if (id_CUC == IntPtr.Zero)
					id_CUC = JNIEnv.GetStaticFieldID (class_ref, "CUC", "Lio/branch/referral/util/CurrencyType;");
				// Cuc reads the current Java value of CUC and wraps it.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_CUC), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for CUP.
		/// </summary>
		static IntPtr id_CUP;
		[global::Android.Runtime.Register ("CUP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Cup {
			get  {
				// The lazy lookup keeps type initialization from touching every Java field up
				// front.
				if (id_CUP == IntPtr.Zero)
					id_CUP = JNIEnv.GetStaticFieldID (class_ref, "CUP", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_CUP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for Cve.
		/// </summary>
		static IntPtr id_CVE;
		[global::Android.Runtime.Register ("CVE")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Cve {
			get  {
				if (id_CVE == IntPtr.Zero)
					id_CVE = JNIEnv.GetStaticFieldID (class_ref, "CVE", "Lio/branch/referral/util/CurrencyType;");
				// One JNI read plus one wrap per access.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_CVE), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the JNI ID of CZK once known.
		/// </summary>
		static IntPtr id_CZK;
		[global::Android.Runtime.Register ("CZK")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Czk {
			get  {
				// The check compares against IntPtr.Zero, the value a static IntPtr has before any
				// assignment.
				if (id_CZK == IntPtr.Zero)
					id_CZK = JNIEnv.GetStaticFieldID (class_ref, "CZK", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_CZK), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID cache for Djf.
		/// </summary>
		static IntPtr id_DJF;
		[global::Android.Runtime.Register ("DJF")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Djf {
			get  {
				if (id_DJF == IntPtr.Zero)
					id_DJF = JNIEnv.GetStaticFieldID (class_ref, "DJF", "Lio/branch/referral/util/CurrencyType;");
				// GetObject turns the raw local reference into a managed CurrencyType and releases
				// the reference.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_DJF), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID slot behind Dkk.
		/// </summary>
		static IntPtr id_DKK;
		[global::Android.Runtime.Register ("DKK")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Dkk {
			get  {
				if (id_DKK == IntPtr.Zero)
					id_DKK = JNIEnv.GetStaticFieldID (class_ref, "DKK", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_DKK), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Dop resolves it.
		/// </summary>
		static IntPtr id_DOP;
		[global::Android.Runtime.Register ("DOP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Dop {
			get  {
				if (id_DOP == IntPtr.Zero)
					id_DOP = JNIEnv.GetStaticFieldID (class_ref, "DOP", "Lio/branch/referral/util/CurrencyType;");
				// Dop returns the wrapped constant fresh from the Java static field.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_DOP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for DZD.
		/// </summary>
		static IntPtr id_DZD;
		[global::Android.Runtime.Register ("DZD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Dzd {
			get  {
				// First-read lookup only.
				if (id_DZD == IntPtr.Zero)
					id_DZD = JNIEnv.GetStaticFieldID (class_ref, "DZD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_DZD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID behind Egp.
		/// </summary>
		static IntPtr id_EGP;
		[global::Android.Runtime.Register ("EGP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Egp {
			get  {
				if (id_EGP == IntPtr.Zero)
					id_EGP = JNIEnv.GetStaticFieldID (class_ref, "EGP", "Lio/branch/referral/util/CurrencyType;");
				// Each access asks JNI for the field again; only the ID is remembered.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_EGP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache for Ern.
		/// </summary>
		static IntPtr id_ERN;
		[global::Android.Runtime.Register ("ERN")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Ern {
			get  {
				// Guard against repeating GetStaticFieldID after the first successful read.
				if (id_ERN == IntPtr.Zero)
					id_ERN = JNIEnv.GetStaticFieldID (class_ref, "ERN", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_ERN), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the field ID of ETB.
		/// </summary>
		static IntPtr id_ETB;
		[global::Android.Runtime.Register ("ETB")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Etb {
			get  {
				if (id_ETB == IntPtr.Zero)
					id_ETB = JNIEnv.GetStaticFieldID (class_ref, "ETB", "Lio/branch/referral/util/CurrencyType;");
				// Etb hands its local reference to GetObject with TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_ETB), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID slot for Eur.
		/// </summary>
		static IntPtr id_EUR;
		[global::Android.Runtime.Register ("EUR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Eur {
			get  {
				if (id_EUR == IntPtr.Zero)
					id_EUR = JNIEnv.GetStaticFieldID (class_ref, "EUR", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_EUR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for Fjd.
		/// </summary>
		static IntPtr id_FJD;
		[global::Android.Runtime.Register ("FJD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Fjd {
			get  {
				if (id_FJD == IntPtr.Zero)
					id_FJD = JNIEnv.GetStaticFieldID (class_ref, "FJD", "Lio/branch/referral/util/CurrencyType;");
				// The returned wrapper refers to the Java constant; the managed object carries no
				// value of its own.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_FJD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for FKP, resolved lazily.
		/// </summary>
		static IntPtr id_FKP;
		[global::Android.Runtime.Register ("FKP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Fkp {
			get  {
				// Only the first Fkp read performs the name lookup.
				if (id_FKP == IntPtr.Zero)
					id_FKP = JNIEnv.GetStaticFieldID (class_ref, "FKP", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_FKP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache backing Gbp.
		/// </summary>
		static IntPtr id_GBP;
		[global::Android.Runtime.Register ("GBP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Gbp {
			get  {
				if (id_GBP == IntPtr.Zero)
					id_GBP = JNIEnv.GetStaticFieldID (class_ref, "GBP", "Lio/branch/referral/util/CurrencyType;");
				// A JNI read of GBP followed by wrapping, as in every getter here.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_GBP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Gel is first read.
		/// </summary>
		static IntPtr id_GEL;
		[global::Android.Runtime.Register ("GEL")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Gel {
			get  {
				// After this branch runs once, id_GEL stays set for the rest of the process.
				if (id_GEL == IntPtr.Zero)
					id_GEL = JNIEnv.GetStaticFieldID (class_ref, "GEL", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_GEL), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached JNI ID for Ghs.
		/// </summary>
		static IntPtr id_GHS;
		[global::Android.Runtime.Register ("GHS")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Ghs {
			get  {
				if (id_GHS == IntPtr.Zero)
					id_GHS = JNIEnv.GetStaticFieldID (class_ref, "GHS", "Lio/branch/referral/util/CurrencyType;");
				// Ghs wraps the field value and releases the local reference in the process.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_GHS), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID slot for GIP.
		/// </summary>
		static IntPtr id_GIP;
		[global::Android.Runtime.Register ("GIP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Gip {
			get  {
				// The lazy check keeps the name lookup off the common path.
				if (id_GIP == IntPtr.Zero)
					id_GIP = JNIEnv.GetStaticFieldID (class_ref, "GIP", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_GIP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID behind Gmd.
		/// </summary>
		static IntPtr id_GMD;
		[global::Android.Runtime.Register ("GMD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Gmd {
			get  {
				if (id_GMD == IntPtr.Zero)
					id_GMD = JNIEnv.GetStaticFieldID (class_ref, "GMD", "Lio/branch/referral/util/CurrencyType;");
				// Each read reaches into the Java class for the current field value.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_GMD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the GNF field ID.
		/// </summary>
		static IntPtr id_GNF;
		[global::Android.Runtime.Register ("GNF")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Gnf {
			get  {
				if (id_GNF == IntPtr.Zero)
					id_GNF = JNIEnv.GetStaticFieldID (class_ref, "GNF", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_GNF), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for Gtq, filled on first use.
		/// </summary>
		static IntPtr id_GTQ;
		[global::Android.Runtime.Register ("GTQ")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Gtq {
			get  {
				if (id_GTQ == IntPtr.Zero)
					id_GTQ = JNIEnv.GetStaticFieldID (class_ref, "GTQ", "Lio/branch/referral/util/CurrencyType;");
				// Returns the managed peer of the Java constant in GTQ.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_GTQ), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Gyd is first accessed.
		/// </summary>
		static IntPtr id_GYD;
		[global::Android.Runtime.Register ("GYD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Gyd {
			get  {
				// Resolution happens at most once per concurrent first access, then never again.
				if (id_GYD == IntPtr.Zero)
					id_GYD = JNIEnv.GetStaticFieldID (class_ref, "GYD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_GYD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for Hkd.
		/// </summary>
		static IntPtr id_HKD;
		[global::Android.Runtime.Register ("HKD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Hkd {
			get  {
				if (id_HKD == IntPtr.Zero)
					id_HKD = JNIEnv.GetStaticFieldID (class_ref, "HKD", "Lio/branch/referral/util/CurrencyType;");
				// GetObject consumes the local reference, so nothing here needs an explicit
				// delete.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_HKD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID slot for HNL.
		/// </summary>
		static IntPtr id_HNL;
		[global::Android.Runtime.Register ("HNL")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Hnl {
			get  {
				// Guard for the one-time lookup behind Hnl.
				if (id_HNL == IntPtr.Zero)
					id_HNL = JNIEnv.GetStaticFieldID (class_ref, "HNL", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_HNL), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID cache for Hrk.
		/// </summary>
		static IntPtr id_HRK;
		[global::Android.Runtime.Register ("HRK")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Hrk {
			get  {
				if (id_HRK == IntPtr.Zero)
					id_HRK = JNIEnv.GetStaticFieldID (class_ref, "HRK", "Lio/branch/referral/util/CurrencyType;");
				// Reads HRK through JNI on each access and wraps it.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_HRK), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the ID of the Java field HTG.
		/// </summary>
		static IntPtr id_HTG;
		[global::Android.Runtime.Register ("HTG")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Htg {
			get  {
				if (id_HTG == IntPtr.Zero)
					id_HTG = JNIEnv.GetStaticFieldID (class_ref, "HTG", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_HTG), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID slot behind Huf.
		/// </summary>
		static IntPtr id_HUF;
		[global::Android.Runtime.Register ("HUF")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Huf {
			get  {
				if (id_HUF == IntPtr.Zero)
					id_HUF = JNIEnv.GetStaticFieldID (class_ref, "HUF", "Lio/branch/referral/util/CurrencyType;");
				// Huf performs one static field read per call; the result is not memoized.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_HUF), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached JNI ID for Idr.
		/// </summary>
		static IntPtr id_IDR;
		[global::Android.Runtime.Register ("IDR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Idr {
			get  {
				// Only a zero ID leads to a lookup.
				if (id_IDR == IntPtr.Zero)
					id_IDR = JNIEnv.GetStaticFieldID (class_ref, "IDR", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_IDR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for ILS.
		/// </summary>
		static IntPtr id_ILS;
		[global::Android.Runtime.Register ("ILS")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Ils {
			get  {
				if (id_ILS == IntPtr.Zero)
					id_ILS = JNIEnv.GetStaticFieldID (class_ref, "ILS", "Lio/branch/referral/util/CurrencyType;");
				// Ils turns the Java constant into its managed wrapper through GetObject.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_ILS), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Inr first resolves it.
		/// </summary>
		static IntPtr id_INR;
		[global::Android.Runtime.Register ("INR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Inr {
			get  {
				// The first-access lookup; the ID is reused afterwards.
				if (id_INR == IntPtr.Zero)
					id_INR = JNIEnv.GetStaticFieldID (class_ref, "INR", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_INR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the IQD field ID.
		/// </summary>
		static IntPtr id_IQD;
		[global::Android.Runtime.Register ("IQD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Iqd {
			get  {
				if (id_IQD == IntPtr.Zero)
					id_IQD = JNIEnv.GetStaticFieldID (class_ref, "IQD", "Lio/branch/referral/util/CurrencyType;");
				// Each Iqd read yields a fresh local reference that TransferLocalRef hands off.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_IQD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID slot for Irr.
		/// </summary>
		static IntPtr id_IRR;
		[global::Android.Runtime.Register ("IRR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Irr {
			get  {
				if (id_IRR == IntPtr.Zero)
					id_IRR = JNIEnv.GetStaticFieldID (class_ref, "IRR", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_IRR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID behind Isk.
		/// </summary>
		static IntPtr id_ISK;
		[global::Android.Runtime.Register ("ISK")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Isk {
			get  {
				if (id_ISK == IntPtr.Zero)
					id_ISK = JNIEnv.GetStaticFieldID (class_ref, "ISK", "Lio/branch/referral/util/CurrencyType;");
				// Returns the wrapped constant from the Java static field ISK.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_ISK), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID for JMD, filled lazily.
		/// </summary>
		static IntPtr id_JMD;
		[global::Android.Runtime.Register ("JMD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Jmd {
			get  {
				// Lookup runs only on the first read of Jmd.
				if (id_JMD == IntPtr.Zero)
					id_JMD = JNIEnv.GetStaticFieldID (class_ref, "JMD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_JMD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache for Jod.
		/// </summary>
		static IntPtr id_JOD;
		[global::Android.Runtime.Register ("JOD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Jod {
			get  {
				if (id_JOD == IntPtr.Zero)
					id_JOD = JNIEnv.GetStaticFieldID (class_ref, "JOD", "Lio/branch/referral/util/CurrencyType;");
				// Jod re-reads the Java field on every call.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_JOD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID slot for JPY.
		/// </summary>
		static IntPtr id_JPY;
		[global::Android.Runtime.Register ("JPY")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Jpy {
			get  {
				// After the first access, the branch is skipped and the stored ID is used.
				if (id_JPY == IntPtr.Zero)
					id_JPY = JNIEnv.GetStaticFieldID (class_ref, "JPY", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_JPY), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID behind Kes.
		/// </summary>
		static IntPtr id_KES;
		[global::Android.Runtime.Register ("KES")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Kes {
			get  {
				if (id_KES == IntPtr.Zero)
					id_KES = JNIEnv.GetStaticFieldID (class_ref, "KES", "Lio/branch/referral/util/CurrencyType;");
				// The local reference is released by GetObject once the wrapper exists.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_KES), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Kgs first resolves it.
		/// </summary>
		static IntPtr id_KGS;
		[global::Android.Runtime.Register ("KGS")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Kgs {
			get  {
				if (id_KGS == IntPtr.Zero)
					id_KGS = JNIEnv.GetStaticFieldID (class_ref, "KGS", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_KGS), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID slot for Khr.
		/// </summary>
		static IntPtr id_KHR;
		[global::Android.Runtime.Register ("KHR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Khr {
			get  {
				if (id_KHR == IntPtr.Zero)
					id_KHR = JNIEnv.GetStaticFieldID (class_ref, "KHR", "Lio/branch/referral/util/CurrencyType;");
				// Khr reads and wraps the Java constant in KHR.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_KHR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the KMF field ID.
		/// </summary>
		static IntPtr id_KMF;
		[global::Android.Runtime.Register ("KMF")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Kmf {
			get  {
				// A one-time lookup guarded by the zero check.
				if (id_KMF == IntPtr.Zero)
					id_KMF = JNIEnv.GetStaticFieldID (class_ref, "KMF", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_KMF), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for Kpw.
		/// </summary>
		static IntPtr id_KPW;
		[global::Android.Runtime.Register ("KPW")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Kpw {
			get  {
				if (id_KPW == IntPtr.Zero)
					id_KPW = JNIEnv.GetStaticFieldID (class_ref, "KPW", "Lio/branch/referral/util/CurrencyType;");
				// Each access is a JNI round trip, so hot loops may prefer to hold the returned
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_KPW), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache behind Krw.
		/// </summary>
		static IntPtr id_KRW;
		[global::Android.Runtime.Register ("KRW")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Krw {
			get  {
				// Skipped once id_KRW holds a non-zero ID.
				if (id_KRW == IntPtr.Zero)
					id_KRW = JNIEnv.GetStaticFieldID (class_ref, "KRW", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_KRW), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached JNI ID for KWD.
		/// </summary>
		static IntPtr id_KWD;
		[global::Android.Runtime.Register ("KWD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Kwd {
			get  {
				if (id_KWD == IntPtr.Zero)
					id_KWD = JNIEnv.GetStaticFieldID (class_ref, "KWD", "Lio/branch/referral/util/CurrencyType;");
				// Kwd's result is the managed wrapper of the Java constant, built from a
				// transferred local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_KWD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID slot for Kyd.
		/// </summary>
		static IntPtr id_KYD;
		[global::Android.Runtime.Register ("KYD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Kyd {
			get  {
				if (id_KYD == IntPtr.Zero)
					id_KYD = JNIEnv.GetStaticFieldID (class_ref, "KYD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_KYD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Kzt is first read.
		/// </summary>
		static IntPtr id_KZT;
		[global::Android.Runtime.Register ("KZT")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Kzt {
			get  {
				if (id_KZT == IntPtr.Zero)
					id_KZT = JNIEnv.GetStaticFieldID (class_ref, "KZT", "Lio/branch/referral/util/CurrencyType;");
				// Reads KZT through the cached ID and wraps it.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_KZT), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache for Lak.
		/// </summary>
		static IntPtr id_LAK;
		[global::Android.Runtime.Register ("LAK")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Lak {
			get  {
				// First-read lookup for LAK.
				if (id_LAK == IntPtr.Zero)
					id_LAK = JNIEnv.GetStaticFieldID (class_ref, "LAK", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_LAK), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID behind Lbp.
		/// </summary>
		static IntPtr id_LBP;
		[global::Android.Runtime.Register ("LBP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Lbp {
			get  {
				if (id_LBP == IntPtr.Zero)
					id_LBP = JNIEnv.GetStaticFieldID (class_ref, "LBP", "Lio/branch/referral/util/CurrencyType;");
				// One static field read and one wrap per access of Lbp.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_LBP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for LKR.
		/// </summary>
		static IntPtr id_LKR;
		[global::Android.Runtime.Register ("LKR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Lkr {
			get  {
				if (id_LKR == IntPtr.Zero)
					id_LKR = JNIEnv.GetStaticFieldID (class_ref, "LKR", "Lio/branch/referral/util/CurrencyType;");
				// Lkr returns the Java constant's managed peer.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_LKR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID slot for Lrd.
		/// </summary>
		static IntPtr id_LRD;
		[global::Android.Runtime.Register ("LRD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Lrd {
			get  {
				// Lazy guard; the ID stays valid while the Java class is loaded.
				if (id_LRD == IntPtr.Zero)
					id_LRD = JNIEnv.GetStaticFieldID (class_ref, "LRD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_LRD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID cache for Lsl.
		/// </summary>
		static IntPtr id_LSL;
		[global::Android.Runtime.Register ("LSL")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Lsl {
			get  {
				if (id_LSL == IntPtr.Zero)
					id_LSL = JNIEnv.GetStaticFieldID (class_ref, "LSL", "Lio/branch/referral/util/CurrencyType;");
				// TransferLocalRef means GetObject, not this getter, frees the reference.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_LSL), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Lyd resolves it.
		/// </summary>
		static IntPtr id_LYD;
		[global::Android.Runtime.Register ("LYD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Lyd {
			get  {
				if (id_LYD == IntPtr.Zero)
					id_LYD = JNIEnv.GetStaticFieldID (class_ref, "LYD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_LYD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for Mad.
		/// </summary>
		static IntPtr id_MAD;
		[global::Android.Runtime.Register ("MAD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mad {
			get  {
				if (id_MAD == IntPtr.Zero)
					id_MAD = JNIEnv.GetStaticFieldID (class_ref, "MAD", "Lio/branch/referral/util/CurrencyType;");
				// Mad wraps the current value of the Java field MAD.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MAD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID slot behind Mdl.
		/// </summary>
		static IntPtr id_MDL;
		[global::Android.Runtime.Register ("MDL")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mdl {
			get  {
				// Runs the name lookup only when no ID is stored yet.
				if (id_MDL == IntPtr.Zero)
					id_MDL = JNIEnv.GetStaticFieldID (class_ref, "MDL", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MDL), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for MGA.
		/// </summary>
		static IntPtr id_MGA;
		[global::Android.Runtime.Register ("MGA")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mga {
			get  {
				if (id_MGA == IntPtr.Zero)
					id_MGA = JNIEnv.GetStaticFieldID (class_ref, "MGA", "Lio/branch/referral/util/CurrencyType;");
				// Each read of Mga crosses into Java once for the field value.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MGA), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the MKD field ID.
		/// </summary>
		static IntPtr id_MKD;
		[global::Android.Runtime.Register ("MKD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mkd {
			get  {
				if (id_MKD == IntPtr.Zero)
					id_MKD = JNIEnv.GetStaticFieldID (class_ref, "MKD", "Lio/branch/referral/util/CurrencyType;");
				// Mkd hands the fetched local reference to GetObject for wrapping and release.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MKD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID for Mmk, resolved lazily.
		/// </summary>
		static IntPtr id_MMK;
		[global::Android.Runtime.Register ("MMK")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mmk {
			get  {
				// Reused after the first successful lookup.
				if (id_MMK == IntPtr.Zero)
					id_MMK = JNIEnv.GetStaticFieldID (class_ref, "MMK", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MMK), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Mnt is first read.
		/// </summary>
		static IntPtr id_MNT;
		[global::Android.Runtime.Register ("MNT")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mnt {
			get  {
				if (id_MNT == IntPtr.Zero)
					id_MNT = JNIEnv.GetStaticFieldID (class_ref, "MNT", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MNT), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID behind Mop.
		/// </summary>
		static IntPtr id_MOP;
		[global::Android.Runtime.Register ("MOP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mop {
			get  {
				if (id_MOP == IntPtr.Zero)
					id_MOP = JNIEnv.GetStaticFieldID (class_ref, "MOP", "Lio/branch/referral/util/CurrencyType;");
				// Reads MOP afresh and wraps it on every access.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MOP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID slot for Mro.
		/// </summary>
		static IntPtr id_MRO;
		[global::Android.Runtime.Register ("MRO")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mro {
			get  {
				// One-time lookup for MRO.
				if (id_MRO == IntPtr.Zero)
					id_MRO = JNIEnv.GetStaticFieldID (class_ref, "MRO", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MRO), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache for Mur.
		/// </summary>
		static IntPtr id_MUR;
		[global::Android.Runtime.Register ("MUR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mur {
			get  {
				if (id_MUR == IntPtr.Zero)
					id_MUR = JNIEnv.GetStaticFieldID (class_ref, "MUR", "Lio/branch/referral/util/CurrencyType;");
				// Mur returns the managed wrapper around MUR's Java object.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MUR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached JNI ID for MVR.
		/// </summary>
		static IntPtr id_MVR;
		[global::Android.Runtime.Register ("MVR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mvr {
			get  {
				// Skips the lookup when Mvr has been read before.
				if (id_MVR == IntPtr.Zero)
					id_MVR = JNIEnv.GetStaticFieldID (class_ref, "MVR", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MVR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID behind Mwk.
		/// </summary>
		static IntPtr id_MWK;
		[global::Android.Runtime.Register ("MWK")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mwk {
			get  {
				if (id_MWK == IntPtr.Zero)
					id_MWK = JNIEnv.GetStaticFieldID (class_ref, "MWK", "Lio/branch/referral/util/CurrencyType;");
				// Each access yields a wrapper built from a transferred local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MWK), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Mxn resolves it.
		/// </summary>
		static IntPtr id_MXN;
		[global::Android.Runtime.Register ("MXN")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mxn {
			get  {
				if (id_MXN == IntPtr.Zero)
					id_MXN = JNIEnv.GetStaticFieldID (class_ref, "MXN", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MXN), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for Mxv.
		/// </summary>
		static IntPtr id_MXV;
		[global::Android.Runtime.Register ("MXV")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mxv {
			get  {
				if (id_MXV == IntPtr.Zero)
					id_MXV = JNIEnv.GetStaticFieldID (class_ref, "MXV", "Lio/branch/referral/util/CurrencyType;");
				// Mxv re-reads the Java static field rather than keeping a managed copy.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MXV), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID slot behind Myr.
		/// </summary>
		static IntPtr id_MYR;
		[global::Android.Runtime.Register ("MYR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Myr {
			get  {
				// Lazy resolution of the MYR field ID.
				if (id_MYR == IntPtr.Zero)
					id_MYR = JNIEnv.GetStaticFieldID (class_ref, "MYR", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MYR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID cache for Mzn.
		/// </summary>
		static IntPtr id_MZN;
		[global::Android.Runtime.Register ("MZN")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Mzn {
			get  {
				if (id_MZN == IntPtr.Zero)
					id_MZN = JNIEnv.GetStaticFieldID (class_ref, "MZN", "Lio/branch/referral/util/CurrencyType;");
				// Wraps the Java constant MZN; GetObject releases the local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_MZN), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID for NAD, filled on first use.
		/// </summary>
		static IntPtr id_NAD;
		[global::Android.Runtime.Register ("NAD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Nad {
			get  {
				// The zero check decides whether Nad must resolve its field first.
				if (id_NAD == IntPtr.Zero)
					id_NAD = JNIEnv.GetStaticFieldID (class_ref, "NAD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_NAD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID behind Ngn.
		/// </summary>
		static IntPtr id_NGN;
		[global::Android.Runtime.Register ("NGN")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Ngn {
			get  {
				if (id_NGN == IntPtr.Zero)
					id_NGN = JNIEnv.GetStaticFieldID (class_ref, "NGN", "Lio/branch/referral/util/CurrencyType;");
				// One JNI field read per access of Ngn.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_NGN), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID slot for Nio.
		/// </summary>
		static IntPtr id_NIO;
		[global::Android.Runtime.Register ("NIO")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Nio {
			get  {
				if (id_NIO == IntPtr.Zero)
					id_NIO = JNIEnv.GetStaticFieldID (class_ref, "NIO", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_NIO), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Nok is first read.
		/// </summary>
		static IntPtr id_NOK;
		[global::Android.Runtime.Register ("NOK")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Nok {
			get  {
				if (id_NOK == IntPtr.Zero)
					id_NOK = JNIEnv.GetStaticFieldID (class_ref, "NOK", "Lio/branch/referral/util/CurrencyType;");
				// Nok returns the managed peer for the Java constant in NOK.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_NOK), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for Npr.
		/// </summary>
		static IntPtr id_NPR;
		[global::Android.Runtime.Register ("NPR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Npr {
			get  {
				// Only the first read looks the field up.
				if (id_NPR == IntPtr.Zero)
					id_NPR = JNIEnv.GetStaticFieldID (class_ref, "NPR", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_NPR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID behind Nzd.
		/// </summary>
		static IntPtr id_NZD;
		[global::Android.Runtime.Register ("NZD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Nzd {
			get  {
				if (id_NZD == IntPtr.Zero)
					id_NZD = JNIEnv.GetStaticFieldID (class_ref, "NZD", "Lio/branch/referral/util/CurrencyType;");
				// Each read hands a new local reference to GetObject.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_NZD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache for OMR.
		/// </summary>
		static IntPtr id_OMR;
		[global::Android.Runtime.Register ("OMR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Omr {
			get  {
				// The lookup runs once; later reads use the stored ID.
				if (id_OMR == IntPtr.Zero)
					id_OMR = JNIEnv.GetStaticFieldID (class_ref, "OMR", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_OMR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID slot for Pab.
		/// </summary>
		static IntPtr id_PAB;
		[global::Android.Runtime.Register ("PAB")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Pab {
			get  {
				if (id_PAB == IntPtr.Zero)
					id_PAB = JNIEnv.GetStaticFieldID (class_ref, "PAB", "Lio/branch/referral/util/CurrencyType;");
				// Pab wraps PAB's current Java value on every call.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_PAB), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached JNI ID for Pen.
		/// </summary>
		static IntPtr id_PEN;
		[global::Android.Runtime.Register ("PEN")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Pen {
			get  {
				if (id_PEN == IntPtr.Zero)
					id_PEN = JNIEnv.GetStaticFieldID (class_ref, "PEN", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_PEN), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Pgk resolves it.
		/// </summary>
		static IntPtr id_PGK;
		[global::Android.Runtime.Register ("PGK")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Pgk {
			get  {
				if (id_PGK == IntPtr.Zero)
					id_PGK = JNIEnv.GetStaticFieldID (class_ref, "PGK", "Lio/branch/referral/util/CurrencyType;");
				// Reads PGK through JNI and wraps the result.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_PGK), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_PHP;
		/// <summary>
		/// Ties Php to the Java field PHP; the attribute and the lookup string name the same field.
		/// </summary>
		[global::Android.Runtime.Register ("PHP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Php {
			get  {
				if (id_PHP == IntPtr.Zero)
					id_PHP = JNIEnv.GetStaticFieldID (class_ref, "PHP", "Lio/branch/referral/util/CurrencyType;");
				// Php returns the wrapper from GetObject; the local reference is released there.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_PHP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache behind Pkr.
		/// </summary>
		static IntPtr id_PKR;
		[global::Android.Runtime.Register ("PKR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Pkr {
			get  {
				// First-access lookup for PKR.
				if (id_PKR == IntPtr.Zero)
					id_PKR = JNIEnv.GetStaticFieldID (class_ref, "PKR", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_PKR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for Pln.
		/// </summary>
		static IntPtr id_PLN;
		[global::Android.Runtime.Register ("PLN")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Pln {
			get  {
				if (id_PLN == IntPtr.Zero)
					id_PLN = JNIEnv.GetStaticFieldID (class_ref, "PLN", "Lio/branch/referral/util/CurrencyType;");
				// Pln performs one static field read and one wrap per access.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_PLN), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for PYG.
		/// </summary>
		static IntPtr id_PYG;
		[global::Android.Runtime.Register ("PYG")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Pyg {
			get  {
				// Skipped after the first read stores a non-zero ID.
				if (id_PYG == IntPtr.Zero)
					id_PYG = JNIEnv.GetStaticFieldID (class_ref, "PYG", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_PYG), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID slot for Qar.
		/// </summary>
		static IntPtr id_QAR;
		[global::Android.Runtime.Register ("QAR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Qar {
			get  {
				if (id_QAR == IntPtr.Zero)
					id_QAR = JNIEnv.GetStaticFieldID (class_ref, "QAR", "Lio/branch/referral/util/CurrencyType;");
				// Qar reads the Java constant QAR and returns its managed peer.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_QAR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Ron first resolves it.
		/// </summary>
		static IntPtr id_RON;
		[global::Android.Runtime.Register ("RON")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Ron {
			get  {
				if (id_RON == IntPtr.Zero)
					id_RON = JNIEnv.GetStaticFieldID (class_ref, "RON", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_RON), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID cache for Rsd.
		/// </summary>
		static IntPtr id_RSD;
		[global::Android.Runtime.Register ("RSD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Rsd {
			get  {
				if (id_RSD == IntPtr.Zero)
					id_RSD = JNIEnv.GetStaticFieldID (class_ref, "RSD", "Lio/branch/referral/util/CurrencyType;");
				// Each access crosses JNI for RSD's value.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_RSD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID behind Rub.
		/// </summary>
		static IntPtr id_RUB;
		[global::Android.Runtime.Register ("RUB")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Rub {
			get  {
				// Lazy lookup guard for RUB.
				if (id_RUB == IntPtr.Zero)
					id_RUB = JNIEnv.GetStaticFieldID (class_ref, "RUB", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_RUB), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID slot for Rwf.
		/// </summary>
		static IntPtr id_RWF;
		[global::Android.Runtime.Register ("RWF")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Rwf {
			get  {
				if (id_RWF == IntPtr.Zero)
					id_RWF = JNIEnv.GetStaticFieldID (class_ref, "RWF", "Lio/branch/referral/util/CurrencyType;");
				// TransferLocalRef passes Rwf's fetched reference to GetObject to release.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_RWF), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for SAR, filled lazily.
		/// </summary>
		static IntPtr id_SAR;
		[global::Android.Runtime.Register ("SAR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Sar {
			get  {
				if (id_SAR == IntPtr.Zero)
					id_SAR = JNIEnv.GetStaticFieldID (class_ref, "SAR", "Lio/branch/referral/util/CurrencyType;");
				// Sar wraps the Java field value fresh on each read.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_SAR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached JNI ID for Sbd.
		/// </summary>
		static IntPtr id_SBD;
		[global::Android.Runtime.Register ("SBD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Sbd {
			get  {
				if (id_SBD == IntPtr.Zero)
					id_SBD = JNIEnv.GetStaticFieldID (class_ref, "SBD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_SBD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Scr is first read.
		/// </summary>
		static IntPtr id_SCR;
		[global::Android.Runtime.Register ("SCR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Scr {
			get  {
				if (id_SCR == IntPtr.Zero)
					id_SCR = JNIEnv.GetStaticFieldID (class_ref, "SCR", "Lio/branch/referral/util/CurrencyType;");
				// One JNI round trip per read of Scr.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_SCR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache for Sdg.
		/// </summary>
		static IntPtr id_SDG;
		[global::Android.Runtime.Register ("SDG")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Sdg {
			get  {
				// The lookup happens only while id_SDG is still zero.
				if (id_SDG == IntPtr.Zero)
					id_SDG = JNIEnv.GetStaticFieldID (class_ref, "SDG", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_SDG), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID behind Sek.
		/// </summary>
		static IntPtr id_SEK;
		[global::Android.Runtime.Register ("SEK")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Sek {
			get  {
				if (id_SEK == IntPtr.Zero)
					id_SEK = JNIEnv.GetStaticFieldID (class_ref, "SEK", "Lio/branch/referral/util/CurrencyType;");
				// Sek returns the managed wrapper of the Java constant SEK.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_SEK), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for SGD.
		/// </summary>
		static IntPtr id_SGD;
		[global::Android.Runtime.Register ("SGD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Sgd {
			get  {
				// First-read resolution of the SGD field ID.
				if (id_SGD == IntPtr.Zero)
					id_SGD = JNIEnv.GetStaticFieldID (class_ref, "SGD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_SGD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID slot for Shp.
		/// </summary>
		static IntPtr id_SHP;
		[global::Android.Runtime.Register ("SHP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Shp {
			get  {
				if (id_SHP == IntPtr.Zero)
					id_SHP = JNIEnv.GetStaticFieldID (class_ref, "SHP", "Lio/branch/referral/util/CurrencyType;");
				// Reads SHP and transfers the local reference to GetObject.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_SHP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Sll resolves it.
		/// </summary>
		static IntPtr id_SLL;
		[global::Android.Runtime.Register ("SLL")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Sll {
			get  {
				if (id_SLL == IntPtr.Zero)
					id_SLL = JNIEnv.GetStaticFieldID (class_ref, "SLL", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_SLL), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID cache for Sos.
		/// </summary>
		static IntPtr id_SOS;
		[global::Android.Runtime.Register ("SOS")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Sos {
			get  {
				if (id_SOS == IntPtr.Zero)
					id_SOS = JNIEnv.GetStaticFieldID (class_ref, "SOS", "Lio/branch/referral/util/CurrencyType;");
				// Sos wraps SOS's current Java value on every access.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_SOS), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID behind Srd.
		/// </summary>
		static IntPtr id_SRD;
		[global::Android.Runtime.Register ("SRD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Srd {
			get  {
				// Reused after the first successful lookup.
				if (id_SRD == IntPtr.Zero)
					id_SRD = JNIEnv.GetStaticFieldID (class_ref, "SRD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_SRD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID slot for Ssp.
		/// </summary>
		static IntPtr id_SSP;
		[global::Android.Runtime.Register ("SSP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Ssp {
			get  {
				if (id_SSP == IntPtr.Zero)
					id_SSP = JNIEnv.GetStaticFieldID (class_ref, "SSP", "Lio/branch/referral/util/CurrencyType;");
				// Each Ssp read is a JNI field access plus wrapping.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_SSP), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_STD;
		/// <summary>
		/// Binds Std to the Java field STD; the name stays as in Java, only recased.
		/// </summary>
		[global::Android.Runtime.Register ("STD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Std {
			get  {
				if (id_STD == IntPtr.Zero)
					id_STD = JNIEnv.GetStaticFieldID (class_ref, "STD", "Lio/branch/referral/util/CurrencyType;");
				// Reads STD through the cached ID and wraps it.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_STD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached JNI ID for Syp.
		/// </summary>
		static IntPtr id_SYP;
		[global::Android.Runtime.Register ("SYP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Syp {
			get  {
				// One-time lookup guard for SYP.
				if (id_SYP == IntPtr.Zero)
					id_SYP = JNIEnv.GetStaticFieldID (class_ref, "SYP", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_SYP), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID behind Szl.
		/// </summary>
		static IntPtr id_SZL;
		[global::Android.Runtime.Register ("SZL")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Szl {
			get  {
				if (id_SZL == IntPtr.Zero)
					id_SZL = JNIEnv.GetStaticFieldID (class_ref, "SZL", "Lio/branch/referral/util/CurrencyType;");
				// Szl's local reference is released by GetObject via TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_SZL), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Thb is first read.
		/// </summary>
		static IntPtr id_THB;
		[global::Android.Runtime.Register ("THB")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Thb {
			get  {
				if (id_THB == IntPtr.Zero)
					id_THB = JNIEnv.GetStaticFieldID (class_ref, "THB", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_THB), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache for Tjs.
		/// </summary>
		static IntPtr id_TJS;
		[global::Android.Runtime.Register ("TJS")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Tjs {
			get  {
				if (id_TJS == IntPtr.Zero)
					id_TJS = JNIEnv.GetStaticFieldID (class_ref, "TJS", "Lio/branch/referral/util/CurrencyType;");
				// Tjs returns the managed peer of the Java constant TJS.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_TJS), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID behind Tmt.
		/// </summary>
		static IntPtr id_TMT;
		[global::Android.Runtime.Register ("TMT")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Tmt {
			get  {
				// Lazy lookup; skipped once the ID is stored.
				if (id_TMT == IntPtr.Zero)
					id_TMT = JNIEnv.GetStaticFieldID (class_ref, "TMT", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_TMT), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID slot for Tnd.
		/// </summary>
		static IntPtr id_TND;
		[global::Android.Runtime.Register ("TND")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Tnd {
			get  {
				if (id_TND == IntPtr.Zero)
					id_TND = JNIEnv.GetStaticFieldID (class_ref, "TND", "Lio/branch/referral/util/CurrencyType;");
				// Each access reads TND again through JNI.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_TND), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_TOP;
		/// <summary>
		/// Binds Top to the Java field TOP; the getter's lookup string must name the same field.
		/// </summary>
		[global::Android.Runtime.Register ("TOP")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Top {
			get  {
				if (id_TOP == IntPtr.Zero)
					id_TOP = JNIEnv.GetStaticFieldID (class_ref, "TOP", "Lio/branch/referral/util/CurrencyType;");
				// Top wraps the Java constant and lets GetObject release the reference.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_TOP), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_TRY;
		/// <summary>
		/// Binds Try to the Java field TRY; as a property name it does not clash with the C#
		/// keyword, whose lowercase spelling differs.
		/// </summary>
		[global::Android.Runtime.Register ("TRY")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Try {
			get  {
				if (id_TRY == IntPtr.Zero)
					id_TRY = JNIEnv.GetStaticFieldID (class_ref, "TRY", "Lio/branch/referral/util/CurrencyType;");
				// Reads TRY fresh each time and wraps it.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_TRY), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached JNI ID for Ttd.
		/// </summary>
		static IntPtr id_TTD;
		[global::Android.Runtime.Register ("TTD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Ttd {
			get  {
				// The first read resolves TTD, and later reads skip this line.
				if (id_TTD == IntPtr.Zero)
					id_TTD = JNIEnv.GetStaticFieldID (class_ref, "TTD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_TTD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID behind Twd.
		/// </summary>
		static IntPtr id_TWD;
		[global::Android.Runtime.Register ("TWD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Twd {
			get  {
				if (id_TWD == IntPtr.Zero)
					id_TWD = JNIEnv.GetStaticFieldID (class_ref, "TWD", "Lio/branch/referral/util/CurrencyType;");
				// Twd performs one static field read per access.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_TWD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Tzs resolves it.
		/// </summary>
		static IntPtr id_TZS;
		[global::Android.Runtime.Register ("TZS")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Tzs {
			get  {
				if (id_TZS == IntPtr.Zero)
					id_TZS = JNIEnv.GetStaticFieldID (class_ref, "TZS", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_TZS), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache for Uah.
		/// </summary>
		static IntPtr id_UAH;
		[global::Android.Runtime.Register ("UAH")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Uah {
			get  {
				if (id_UAH == IntPtr.Zero)
					id_UAH = JNIEnv.GetStaticFieldID (class_ref, "UAH", "Lio/branch/referral/util/CurrencyType;");
				// Uah returns the wrapped Java constant in UAH.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_UAH), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID behind Ugx.
		/// </summary>
		static IntPtr id_UGX;
		[global::Android.Runtime.Register ("UGX")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Ugx {
			get  {
				// The lookup guard for UGX.
				if (id_UGX == IntPtr.Zero)
					id_UGX = JNIEnv.GetStaticFieldID (class_ref, "UGX", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_UGX), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID slot for Usd, filled on first read.
		/// </summary>
		static IntPtr id_USD;
		[global::Android.Runtime.Register ("USD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Usd {
			get  {
				if (id_USD == IntPtr.Zero)
					id_USD = JNIEnv.GetStaticFieldID (class_ref, "USD", "Lio/branch/referral/util/CurrencyType;");
				// Usd wraps the Java constant USD; calling ValueOf with the string USD reaches the
				// same Java constant by name.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_USD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID for Usn.
		/// </summary>
		static IntPtr id_USN;
		[global::Android.Runtime.Register ("USN")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Usn {
			get  {
				// Only a zero ID leads to the name lookup.
				if (id_USN == IntPtr.Zero)
					id_USN = JNIEnv.GetStaticFieldID (class_ref, "USN", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_USN), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID behind Uyi.
		/// </summary>
		static IntPtr id_UYI;
		[global::Android.Runtime.Register ("UYI")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Uyi {
			get  {
				if (id_UYI == IntPtr.Zero)
					id_UYI = JNIEnv.GetStaticFieldID (class_ref, "UYI", "Lio/branch/referral/util/CurrencyType;");
				// Each Uyi read transfers a new local reference to GetObject.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_UYI), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Uyu first resolves it.
		/// </summary>
		static IntPtr id_UYU;
		[global::Android.Runtime.Register ("UYU")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Uyu {
			get  {
				if (id_UYU == IntPtr.Zero)
					id_UYU = JNIEnv.GetStaticFieldID (class_ref, "UYU", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_UYU), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache for Uzs.
		/// </summary>
		static IntPtr id_UZS;
		[global::Android.Runtime.Register ("UZS")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Uzs {
			get  {
				if (id_UZS == IntPtr.Zero)
					id_UZS = JNIEnv.GetStaticFieldID (class_ref, "UZS", "Lio/branch/referral/util/CurrencyType;");
				// Uzs re-reads the Java field rather than caching the wrapper.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_UZS), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID behind Vef.
		/// </summary>
		static IntPtr id_VEF;
		[global::Android.Runtime.Register ("VEF")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Vef {
			get  {
				// First-access lookup for VEF.
				if (id_VEF == IntPtr.Zero)
					id_VEF = JNIEnv.GetStaticFieldID (class_ref, "VEF", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_VEF), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached JNI ID for Vnd.
		/// </summary>
		static IntPtr id_VND;
		[global::Android.Runtime.Register ("VND")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Vnd {
			get  {
				if (id_VND == IntPtr.Zero)
					id_VND = JNIEnv.GetStaticFieldID (class_ref, "VND", "Lio/branch/referral/util/CurrencyType;");
				// Vnd returns the managed peer for VND's Java object.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_VND), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID slot for Vuv.
		/// </summary>
		static IntPtr id_VUV;
		[global::Android.Runtime.Register ("VUV")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Vuv {
			get  {
				if (id_VUV == IntPtr.Zero)
					id_VUV = JNIEnv.GetStaticFieldID (class_ref, "VUV", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_VUV), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Wst is first read.
		/// </summary>
		static IntPtr id_WST;
		[global::Android.Runtime.Register ("WST")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Wst {
			get  {
				if (id_WST == IntPtr.Zero)
					id_WST = JNIEnv.GetStaticFieldID (class_ref, "WST", "Lio/branch/referral/util/CurrencyType;");
				// One JNI field read and one wrap per access of Wst.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_WST), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID cache for Xaf.
		/// </summary>
		static IntPtr id_XAF;
		[global::Android.Runtime.Register ("XAF")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xaf {
			get  {
				// Lazy guard; the ID stays valid while the class is loaded.
				if (id_XAF == IntPtr.Zero)
					id_XAF = JNIEnv.GetStaticFieldID (class_ref, "XAF", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XAF), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID behind Xag.
		/// </summary>
		static IntPtr id_XAG;
		[global::Android.Runtime.Register ("XAG")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xag {
			get  {
				if (id_XAG == IntPtr.Zero)
					id_XAG = JNIEnv.GetStaticFieldID (class_ref, "XAG", "Lio/branch/referral/util/CurrencyType;");
				// Xag wraps XAG's value; GetObject releases the local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XAG), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID slot for XAU.
		/// </summary>
		static IntPtr id_XAU;
		[global::Android.Runtime.Register ("XAU")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xau {
			get  {
				// Resolved once; later reads reuse the stored ID.
				if (id_XAU == IntPtr.Zero)
					id_XAU = JNIEnv.GetStaticFieldID (class_ref, "XAU", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XAU), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for Xba.
		/// </summary>
		static IntPtr id_XBA;
		[global::Android.Runtime.Register ("XBA")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xba {
			get  {
				if (id_XBA == IntPtr.Zero)
					id_XBA = JNIEnv.GetStaticFieldID (class_ref, "XBA", "Lio/branch/referral/util/CurrencyType;");
				// Each read of Xba goes back to the Java class.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XBA), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached JNI ID for Xbb.
		/// </summary>
		static IntPtr id_XBB;
		[global::Android.Runtime.Register ("XBB")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xbb {
			get  {
				if (id_XBB == IntPtr.Zero)
					id_XBB = JNIEnv.GetStaticFieldID (class_ref, "XBB", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XBB), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Xbc resolves it.
		/// </summary>
		static IntPtr id_XBC;
		[global::Android.Runtime.Register ("XBC")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xbc {
			get  {
				if (id_XBC == IntPtr.Zero)
					id_XBC = JNIEnv.GetStaticFieldID (class_ref, "XBC", "Lio/branch/referral/util/CurrencyType;");
				// Xbc returns the wrapped Java constant in XBC.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XBC), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache behind Xbd.
		/// </summary>
		static IntPtr id_XBD;
		[global::Android.Runtime.Register ("XBD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xbd {
			get  {
				// The lookup runs only while the cached ID is zero.
				if (id_XBD == IntPtr.Zero)
					id_XBD = JNIEnv.GetStaticFieldID (class_ref, "XBD", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XBD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID slot for Xcd.
		/// </summary>
		static IntPtr id_XCD;
		[global::Android.Runtime.Register ("XCD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xcd {
			get  {
				if (id_XCD == IntPtr.Zero)
					id_XCD = JNIEnv.GetStaticFieldID (class_ref, "XCD", "Lio/branch/referral/util/CurrencyType;");
				// TransferLocalRef hands Xcd's reference to GetObject.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XCD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID for XDR.
		/// </summary>
		static IntPtr id_XDR;
		[global::Android.Runtime.Register ("XDR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xdr {
			get  {
				// One-time lookup of the XDR field.
				if (id_XDR == IntPtr.Zero)
					id_XDR = JNIEnv.GetStaticFieldID (class_ref, "XDR", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XDR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI ID behind Xfu.
		/// </summary>
		static IntPtr id_XFU;
		[global::Android.Runtime.Register ("XFU")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xfu {
			get  {
				if (id_XFU == IntPtr.Zero)
					id_XFU = JNIEnv.GetStaticFieldID (class_ref, "XFU", "Lio/branch/referral/util/CurrencyType;");
				// Xfu reads XFU through JNI on every access.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XFU), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Xof first resolves it.
		/// </summary>
		static IntPtr id_XOF;
		[global::Android.Runtime.Register ("XOF")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xof {
			get  {
				if (id_XOF == IntPtr.Zero)
					id_XOF = JNIEnv.GetStaticFieldID (class_ref, "XOF", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XOF), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID cache for Xpd.
		/// </summary>
		static IntPtr id_XPD;
		[global::Android.Runtime.Register ("XPD")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xpd {
			get  {
				if (id_XPD == IntPtr.Zero)
					id_XPD = JNIEnv.GetStaticFieldID (class_ref, "XPD", "Lio/branch/referral/util/CurrencyType;");
				// Xpd wraps the current value of XPD.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XPD), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID behind Xpf.
		/// </summary>
		static IntPtr id_XPF;
		[global::Android.Runtime.Register ("XPF")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xpf {
			get  {
				// Skipped after the first read has stored the ID.
				if (id_XPF == IntPtr.Zero)
					id_XPF = JNIEnv.GetStaticFieldID (class_ref, "XPF", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XPF), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached JNI ID for Xpt.
		/// </summary>
		static IntPtr id_XPT;
		[global::Android.Runtime.Register ("XPT")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xpt {
			get  {
				if (id_XPT == IntPtr.Zero)
					id_XPT = JNIEnv.GetStaticFieldID (class_ref, "XPT", "Lio/branch/referral/util/CurrencyType;");
				// Each access yields a wrapper built from a transferred local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XPT), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID slot for Xsu.
		/// </summary>
		static IntPtr id_XSU;
		[global::Android.Runtime.Register ("XSU")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xsu {
			get  {
				if (id_XSU == IntPtr.Zero)
					id_XSU = JNIEnv.GetStaticFieldID (class_ref, "XSU", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XSU), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Zero until Xts is first read.
		/// </summary>
		static IntPtr id_XTS;
		[global::Android.Runtime.Register ("XTS")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xts {
			get  {
				if (id_XTS == IntPtr.Zero)
					id_XTS = JNIEnv.GetStaticFieldID (class_ref, "XTS", "Lio/branch/referral/util/CurrencyType;");
				// Xts returns the managed peer of the Java constant XTS.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XTS), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID cache for Xua.
		/// </summary>
		static IntPtr id_XUA;
		[global::Android.Runtime.Register ("XUA")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xua {
			get  {
				// First-read lookup guard for XUA.
				if (id_XUA == IntPtr.Zero)
					id_XUA = JNIEnv.GetStaticFieldID (class_ref, "XUA", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XUA), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_XXX;
		/// <summary>
		/// Binds Xxx to the Java field XXX; the name is kept as it stands.
		/// </summary>
		[global::Android.Runtime.Register ("XXX")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Xxx {
			get  {
				if (id_XXX == IntPtr.Zero)
					id_XXX = JNIEnv.GetStaticFieldID (class_ref, "XXX", "Lio/branch/referral/util/CurrencyType;");
				// Reads XXX and wraps it, releasing the local reference through GetObject.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_XXX), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached ID behind Yer.
		/// </summary>
		static IntPtr id_YER;
		[global::Android.Runtime.Register ("YER")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Yer {
			get  {
				// Lazy lookup; later reads use the stored ID.
				if (id_YER == IntPtr.Zero)
					id_YER = JNIEnv.GetStaticFieldID (class_ref, "YER", "Lio/branch/referral/util/CurrencyType;");
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_YER), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ID slot for Zar.
		/// </summary>
		static IntPtr id_ZAR;
		[global::Android.Runtime.Register ("ZAR")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Zar {
			get  {
				if (id_ZAR == IntPtr.Zero)
					id_ZAR = JNIEnv.GetStaticFieldID (class_ref, "ZAR", "Lio/branch/referral/util/CurrencyType;");
				// Zar performs one JNI field read per access and returns the wrapper.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_ZAR), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Last cached field ID, for ZMW. It follows the same zero-means-unresolved rule as every
		/// other constant.
		/// </summary>
		static IntPtr id_ZMW;
		[global::Android.Runtime.Register ("ZMW")]
		public static unsafe global::IO.Branch.Referral.Util.CurrencyType? Zmw {
			get  {
				if (id_ZMW == IntPtr.Zero)
					id_ZMW = JNIEnv.GetStaticFieldID (class_ref, "ZMW", "Lio/branch/referral/util/CurrencyType;");
				// Zmw, like every getter here, reads the Java field anew and hands the local
				// reference to GetObject, so the only state kept between calls is id_ZMW.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (JNIEnv.GetStaticObjectField (class_ref, id_ZMW), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
