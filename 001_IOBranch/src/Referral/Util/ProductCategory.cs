/*
 * Exposes a Java enum of product categories to C# through JNI. Each static property reads one enum
 * constant from its Java static field and wraps the returned reference as a managed
 * ProductCategory. Name, GetValue, ValueOf and Values forward to the matching Java methods. Every
 * member goes through the single shared _members table, which resolves the Java class, fields and
 * methods by their JNI names and signatures. Instances are never built from C#. They come only
 * from the Java side, through the internal handle constructor.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace IO.Branch.Referral.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']"
	[global::Android.Runtime.RegisterAttribute ("io/branch/referral/util/ProductCategory", DoNotGenerateAcw=true)]
	public sealed class ProductCategory : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='ANIMALS_AND_PET_SUPPLIES']"
		[Register ("ANIMALS_AND_PET_SUPPLIES")]
		public static global::IO.Branch.Referral.Util.ProductCategory AnimalsAndPetSupplies {
			get {
				// Looks up the static field by a string made of the Java field name, a dot, and
				// the field's JNI type signature, then hands the returned local reference to
				// GetObject. TransferLocalRef makes the wrapper responsible for that reference, so
				// the caller must not release it again. Nothing is cached in this class, so every
				// read repeats the JNI field access.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("ANIMALS_AND_PET_SUPPLIES.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='APPAREL_AND_ACCESSORIES']"
		[Register ("APPAREL_AND_ACCESSORIES")]
		public static global::IO.Branch.Referral.Util.ProductCategory ApparelAndAccessories {
			get {
				// Same lookup as the previous constant; only the Register name and the field
				// string differ. Both must match the Java field exactly, because a mismatch
				// surfaces only at runtime, when the field cannot be resolved.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("APPAREL_AND_ACCESSORIES.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='ARTS_AND_ENTERTAINMENT']"
		[Register ("ARTS_AND_ENTERTAINMENT")]
		public static global::IO.Branch.Referral.Util.ProductCategory ArtsAndEntertainment {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("ARTS_AND_ENTERTAINMENT.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='BABY_AND_TODDLER']"
		[Register ("BABY_AND_TODDLER")]
		public static global::IO.Branch.Referral.Util.ProductCategory BabyAndToddler {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("BABY_AND_TODDLER.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='BUSINESS_AND_INDUSTRIAL']"
		[Register ("BUSINESS_AND_INDUSTRIAL")]
		public static global::IO.Branch.Referral.Util.ProductCategory BusinessAndIndustrial {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("BUSINESS_AND_INDUSTRIAL.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='CAMERAS_AND_OPTICS']"
		[Register ("CAMERAS_AND_OPTICS")]
		public static global::IO.Branch.Referral.Util.ProductCategory CamerasAndOptics {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("CAMERAS_AND_OPTICS.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='ELECTRONICS']"
		[Register ("ELECTRONICS")]
		public static global::IO.Branch.Referral.Util.ProductCategory Electronics {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("ELECTRONICS.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='FOOD_BEVERAGES_AND_TOBACCO']"
		[Register ("FOOD_BEVERAGES_AND_TOBACCO")]
		public static global::IO.Branch.Referral.Util.ProductCategory FoodBeveragesAndTobacco {
			get {
				// The property name is a PascalCase form of the Java constant, but the lookup uses
				// only the string. Renaming the property therefore does not change which Java
				// field is read.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("FOOD_BEVERAGES_AND_TOBACCO.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='FURNITURE']"
		[Register ("FURNITURE")]
		public static global::IO.Branch.Referral.Util.ProductCategory Furniture {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("FURNITURE.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='HARDWARE']"
		[Register ("HARDWARE")]
		public static global::IO.Branch.Referral.Util.ProductCategory Hardware {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("HARDWARE.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='HEALTH_AND_BEAUTY']"
		[Register ("HEALTH_AND_BEAUTY")]
		public static global::IO.Branch.Referral.Util.ProductCategory HealthAndBeauty {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("HEALTH_AND_BEAUTY.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='HOME_AND_GARDEN']"
		[Register ("HOME_AND_GARDEN")]
		public static global::IO.Branch.Referral.Util.ProductCategory HomeAndGarden {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("HOME_AND_GARDEN.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='LUGGAGE_AND_BAGS']"
		[Register ("LUGGAGE_AND_BAGS")]
		public static global::IO.Branch.Referral.Util.ProductCategory LuggageAndBags {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("LUGGAGE_AND_BAGS.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='MATURE']"
		[Register ("MATURE")]
		public static global::IO.Branch.Referral.Util.ProductCategory Mature {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("MATURE.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='MEDIA']"
		[Register ("MEDIA")]
		public static global::IO.Branch.Referral.Util.ProductCategory Media {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("MEDIA.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='OFFICE_SUPPLIES']"
		[Register ("OFFICE_SUPPLIES")]
		public static global::IO.Branch.Referral.Util.ProductCategory OfficeSupplies {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("OFFICE_SUPPLIES.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='RELIGIOUS_AND_CEREMONIAL']"
		[Register ("RELIGIOUS_AND_CEREMONIAL")]
		public static global::IO.Branch.Referral.Util.ProductCategory ReligiousAndCeremonial {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("RELIGIOUS_AND_CEREMONIAL.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='SOFTWARE']"
		[Register ("SOFTWARE")]
		public static global::IO.Branch.Referral.Util.ProductCategory Software {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("SOFTWARE.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='SPORTING_GOODS']"
		[Register ("SPORTING_GOODS")]
		public static global::IO.Branch.Referral.Util.ProductCategory SportingGoods {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("SPORTING_GOODS.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='TOYS_AND_GAMES']"
		[Register ("TOYS_AND_GAMES")]
		public static global::IO.Branch.Referral.Util.ProductCategory ToysAndGames {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("TOYS_AND_GAMES.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/field[@name='VEHICLES_AND_PARTS']"
		[Register ("VEHICLES_AND_PARTS")]
		public static global::IO.Branch.Referral.Util.ProductCategory VehiclesAndParts {
			get {
				// To add a constant, follow this same pattern: a Register attribute with the Java
				// name, a static property, and a field string of the form
				// NAME.Lio/branch/referral/util/ProductCategory; with the trailing semicolon kept.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (_members.StaticFields.GetObjectValue ("VEHICLES_AND_PARTS.Lio/branch/referral/util/ProductCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// Hides the base enum's class_ref with this class's own Java class handle, taken from the
		/// shared member table. The handle is held by _members, so callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The binding runtime reads this to find the JNI class and member caches for this
			// type. It returns the same static table that every accessor here uses.
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report this exact Java class and managed type. Both
			// come from _members, so they always describe the same pair.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Created once during type initialization, which runs before any static property or method
		/// here is first used. It binds the Java class, given by its JNI name, to this managed
		/// type, and it caches the field and method IDs looked up by the strings used throughout
		/// the class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/util/ProductCategory", typeof (ProductCategory));
		/// <summary>
		/// Wraps an existing Java reference, and transfer says whether the new wrapper takes over
		/// that reference. Because the constructor is internal on a sealed class, the runtime
		/// reaches it, for example when GetObject needs a new wrapper for a returned constant.
		/// </summary>
		internal ProductCategory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/method[@name='getName' and count(parameter)=0]"
		public unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				// Calls getName on the wrapped Java object through a virtual JNI call. It then
				// converts the returned java.lang.String to a managed string, and TransferLocalRef
				// releases the string's local reference during the conversion.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getName.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/method[@name='getValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getValue", "(Ljava/lang/String;)Lio/branch/referral/util/ProductCategory;", "")]
		public unsafe static global::IO.Branch.Referral.Util.ProductCategory GetValue (string name)
		{
			// Converts the managed string to a new Java string local reference, which this method
			// owns and must release itself.
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// One argument slot on the stack is enough for the single string parameter, and it
				// only needs to live for this synchronous call.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				// The method lookup key is the name, a dot and the full JNI signature, so the
				// signature must match the Java method exactly, including its return type. If the
				// Java method throws, the exception reaches the caller as a managed Java
				// exception, and the finally block still runs.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getValue.(Ljava/lang/String;)Lio/branch/referral/util/ProductCategory;", __args);
				// Wraps the returned enum constant. TransferLocalRef hands the result's local
				// reference to the wrapper, unlike native_name, which is released below.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on both success and failure, so the string reference is released even when
				// getValue throws. Local references left unreleased in a loop can exhaust the JNI
				// local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lio/branch/referral/util/ProductCategory;", "")]
		public unsafe static global::IO.Branch.Referral.Util.ProductCategory ValueOf (string name)
		{
			// Follows the same steps as GetValue but calls the valueOf method that every Java enum
			// has. That method matches the constant's declared name exactly: ValueOf("FURNITURE")
			// returns the Furniture constant, while ValueOf("Furniture") makes Java throw
			// IllegalArgumentException.
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/branch/referral/util/ProductCategory;", __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ProductCategory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the argument string exactly once, for the same reason as in GetValue;
				// the returned constant is unaffected because it has its own reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ProductCategory']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lio/branch/referral/util/ProductCategory;", "")]
		public unsafe static global::IO.Branch.Referral.Util.ProductCategory[] Values ()
		{
			// Calls the Java values method and converts the resulting Java array into a managed
			// ProductCategory array, wrapping each element. The order follows the Java enum's
			// declaration order. GetArray returns a System.Array, which is why the result is cast.
			return (global::IO.Branch.Referral.Util.ProductCategory[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/branch/referral/util/ProductCategory;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Branch.Referral.Util.ProductCategory));
		}

	}
}
