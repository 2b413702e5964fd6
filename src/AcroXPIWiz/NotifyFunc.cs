/*
 * Holds a catalogue of notification callbacks, each a name paired with its C-style parameter list,
 * and exposes each entry to the wizard's template iteration. GetNotifyFuncs builds the full table
 * on its first call, sorts it by name through CompareTo and caches the array in a static field, so
 * every later caller receives that same array. Through Count, Var and Value an entry maps its two
 * placeholder tokens to its name and argument text, and Start and End give the tokens that bracket
 * the repeated block. ToString returns the name, which is the text list boxes show and search.
 */
namespace AcroXPIWiz
{
	using System;
	using WizardLibrary;

	/// <summary>
	/// One notification entry; it is both an item the wizard iterates over and sortable by name,
	/// which is what lets Array.Sort order the catalogue.
	/// </summary>
	public class NotifyFunc : IteratedItem, System.IComparable
	{
		/// <summary>
		/// Callback name; it is also the sort key and the display text.
		/// </summary>
		protected string name;
		/// <summary>
		/// Parameter list kept as one verbatim string, e.g. "AVDoc doc, void* clientData", and
		/// never parsed here.
		/// </summary>
		protected string args;

		/// <summary>
		/// Stores both strings as given, with no checks; a null n would make sorting and CompareTo
		/// throw, because the comparison calls a method on name.
		/// </summary>
		public NotifyFunc(string n, string a)
		{
			name = n;
			args = a;
		}

		/// <summary>
		/// Read-only accessors; with no setters, an entry cannot change after construction.
		/// </summary>
		public string Name { get { return name;	} }
		public string Args { get { return args;	} }

		/// <summary>
		/// Returns the notification functions supported by Acrobat.
		/// </summary>
		static protected NotifyFunc[] NotifyFuncs = null;
		/// <summary>
		/// Builds the table lazily: the first call creates, sorts and caches it, and every later
		/// call returns the cached array without rebuilding it.
		/// </summary>
		static public NotifyFunc[] GetNotifyFuncs()
		{
			// The returned reference is the shared cache itself, so a caller that reorders or
			// replaces elements changes what all later callers see.
			if (NotifyFuncs != null)
				return NotifyFuncs;

			NotifyFunc[] nfs = new NotifyFunc[118] {
	/* 0*/	new NotifyFunc("AVAppDidInitialize",				"void* clientData"),													
	/* 1*/	new NotifyFunc("AVAppWillQuit",						"void* clientData"),													
	/* 2*/	new NotifyFunc("AVAppFrontDocDidChange",			"AVDoc doc, void* clientData"),										
	/* 3*/	new NotifyFunc("AVDocWillOpenFromFile",				"ASPathName fileName, ASFileSys fileSys, void* clientData"),  
	/* 4*/	new NotifyFunc("AVDocDidOpen",						"AVDoc doc, ASInt32 error, void* clientData"),							
	/* 5*/	new NotifyFunc("AVDocDidActivate",					"AVDoc doc, void* clientData"),											
	/* 6*/	new NotifyFunc("AVDocDidDeactivate",				"AVDoc doc, void* clientData"),										
	/* 7*/	new NotifyFunc("AVDocWillClose",					"AVDoc doc, void* clientData"),										
	/* 8*/	new NotifyFunc("AVDocDidClose",						"AVDoc doc, void* clientData"),											
	/* 9*/	new NotifyFunc("AVDocWillClearSelection",			"AVDoc doc, ASAtom selType, void *selData, void* clientData"),
	/*10*/	new NotifyFunc("AVDocDidSetSelection",				"AVDoc doc, ASAtom selType, void *selData, void* clientData"),
	/*11*/	new NotifyFunc("AVDocWillPerformAction",			"AVDoc doc, PDAction action, void* clientData"),						
	/*12*/	new NotifyFunc("AVDocDidPerformAction",				"AVDoc doc, PDAction action, ASInt32 err, void* clientData"),			
	/*13*/	new NotifyFunc("AVPageViewDidDraw",					"AVPageView pageView, void* clientData"),								
	/*14*/	new NotifyFunc("AVPageViewDidChange",				"AVPageView pageView, ASInt16 how, void* clientData"),					
	/*15*/	new NotifyFunc("PDDocWillInsertPages",				"PDDoc doc, ASInt32 insertAfterThisPage, PDDoc srcDoc, ASInt32 srcFromPage, ASInt32 srcToPage, void* clientData"),
	/*16*/	new NotifyFunc("PDDocDidInsertPages",				"PDDoc doc, ASInt32 insertAfterThisPage, PDDoc srcDoc, ASInt32 srcFromPage, ASInt32 srcToPage, ASInt32 error, void* clientData"),
	/*17*/	new NotifyFunc("PDDocWillReplacePages",				"PDDoc doc, ASInt32 fromPage, ASInt32 toPage, PDDoc srcDoc, ASInt32 srcFromPage, ASInt32 srcToPage, void* clientData"),
	/*18*/	new NotifyFunc("PDDocDidReplacePages",				"PDDoc doc, ASInt32 fromPage, ASInt32 toPage, PDDoc srcDoc, ASInt32 srcFromPage, ASInt32 srcToPage, ASInt32 error, void* clientData"),
	/*19*/	new NotifyFunc("PDDocWillMovePages",				"PDDoc doc, ASInt32 moveAfterThisPage, ASInt32 fromPage, ASInt32 toPage, void* clientData"),
	/*20*/	new NotifyFunc("PDDocDidMovePages",					"PDDoc doc, ASInt32 moveAfterThisPage, ASInt32 fromPage, ASInt32 toPage, ASInt32 error, void* clientData"),
	/*21*/	new NotifyFunc("PDDocWillDeletePages",				"PDDoc doc, ASInt32 fromPage, ASInt32 toPage, void* clientData"),		
	/*22*/	new NotifyFunc("PDDocDidDeletePages",				"PDDoc doc, ASInt32 fromPage, ASInt32 toPage, ASInt32 error,void* clientData"),
	/*23*/  new NotifyFunc("PDDocWillChangePages",				"PDDoc doc, PDOperation op, ASInt32 fromPage, ASInt32 toPage, void* clientData"), 
	/*24*/	new NotifyFunc("PDDocDidChangePages",				"PDDoc doc, PDOperation op, ASInt32 fromPage, ASInt32 toPage,ASInt32 error, void* clientData"), 
	/*25*/ 	new NotifyFunc("PDDocDidChangeThumbs",				"PDDoc doc, void* clientData"),										
	/*26*/	new NotifyFunc("PDDocWillPrintPages",				"PDDoc doc, ASInt32 fromPage, ASInt32 toPage, ASInt32 psLevel, ASBool binaryOK, void* clientData"),
	/*27*/	new NotifyFunc("PDDocDidPrintPages",				"PDDoc doc, ASInt32 fromPage, ASInt32 toPage, ASInt32 error,void* clientData"),		
	/*28*/	new NotifyFunc("PDDocWillPrintPage",				"PDDoc doc, ASInt32 page, ASStm stm, void* clientData"),				
	/*29*/	new NotifyFunc("PDDocDidPrintPage",					"PDDoc doc, ASInt32 page, ASStm stm, ASInt32 error, void* clientData"),
	/*30*/	new NotifyFunc("PDDocDidAddThread",					"PDDoc doc, PDThread thread, void* clientData"),						
	/*31*/	new NotifyFunc("PDDocDidRemoveThread",				"PDDoc doc, ASInt32 index, void* clientData"),							
	/*32*/	new NotifyFunc("PDDocWillSave",						"PDDoc doc, void* clientData"),											
	/*33*/	new NotifyFunc("PDDocDidSave",						"PDDoc doc, ASInt32 err, void* clientData"),							
	/*34*/	new NotifyFunc("PDPageContentsDidChange",			"PDPage page, void* clientData"),										
	/*35*/	new NotifyFunc("PDPageWillAddAnnot",				"PDPage page, ASInt32 addAfter, PDAnnot annot, void* clientData"),		
	/*36*/	new NotifyFunc("PDPageDidAddAnnot",					"PDPage page, PDAnnot annot, ASInt32 error, void* clientData"),			
	/*37*/	new NotifyFunc("PDPageWillRemoveAnnot",				"PDPage page, ASInt32 annotIndex, void* clientData"),					
	/*38*/	new NotifyFunc("PDPageDidRemoveAnnot",				"PDPage page, ASInt32 annotIndex, ASInt32 error, void* clientData"),	
	/*39*/	new NotifyFunc("PDAnnotWasCreated",					"PDAnnot annot, PDPage page, void* clientData"),						
	/*40*/	new NotifyFunc("PDAnnotWillChange",					"PDAnnot annot, ASAtom key, void* clientData"),							
	/*41*/	new NotifyFunc("PDAnnotDidChange",					"PDAnnot annot, ASAtom key, ASInt32 error, void* clientData"),			
	/*42*/	new NotifyFunc("PDThreadDidChange",					"PDThread thread, void* clientData"),									
	/*43*/	new NotifyFunc("PDBookmarkWasCreated",				"PDBookmark bookmark, void* clientData"),								
	/*44*/	new NotifyFunc("PDBookmarkWillChange",				"PDBookmark bookmark, ASAtom key, void* clientData"),					
	/*45*/	new NotifyFunc("PDBookmarkDidChange",				"PDBookmark bookmark, ASAtom key, ASInt32 err, void* clientData"),		
	/*46*/	new NotifyFunc("PDBookmarkWillDestroy",				"PDBookmark bookmark, void* clientData"),								
	/*47*/	new NotifyFunc("PDBookmarkDidDestroy",				"PDBookmark bookmark, ASInt32 err, void* clientData"),					
	/*48*/	new NotifyFunc("PDDocWillRemoveThread",				"PDDoc doc, ASInt32 index, void* clientData"),							
	/*49*/	new NotifyFunc("PDPageContentsDidChangeEx",			"PDPage page, ASBool invalidateViews, void* clientData"),				
	/*50*/	new NotifyFunc("AVDocWillOpenFromPDDoc",			"PDDoc pdDoc, void* clientData"),										
	/*51*/	new NotifyFunc("AVDocDidAddToSelection",			"AVDoc doc, ASAtom selType, void *selData, void *addData, void* clientData"),
	/*52*/	new NotifyFunc("AVDocDidRemoveFromSelection",		"AVDoc doc, ASAtom selType, void* selData, void* remData, void* clientData"),
	/*53*/	new NotifyFunc("AVDocWantsToDie",					"AVDoc doc, void* clientData"),											
	/*54*/	new NotifyFunc("PDDocWillPrintDoc",					"PDDoc doc, ASStm stm, ASInt32 psLevel, void* clientData"),				
	/*55*/	new NotifyFunc("PDDocWillSaveEx",					"PDDoc doc, PDDocSaveParams params, void* clientData"),					
	/*56*/	new NotifyFunc("AVDocWillPrint",					"AVDoc doc, void* clientData"),											
	/*57*/	new NotifyFunc("AVDocDidPrint",						"AVDoc doc, void* clientData"),											
	/*58*/	new NotifyFunc("PDDocWillClose",					"PDDoc doc, void* clientData"),											
	/*59*/	new NotifyFunc("PDDocPageLabelDidChange",			"PDDoc doc, ASInt32 firstPage, ASInt32 lastPage, void* clientData"),	
	/*60*/	new NotifyFunc("PDDocWillExportAnnots",				"PDDoc doc, void* clientData"),											
	/*61*/	new NotifyFunc("PDDocWillImportAnnots",				"PDDoc doc, void* clientData"),											
	/*62*/ 	new NotifyFunc("PDDocDidExportAnnots",				"PDDoc doc, void* clientData"),											
	/*63*/ 	new NotifyFunc("PSPrintAfterBeginProlog",			"PDDoc doc, ASStm stm, void* clientData"),								
	/*64*/ 	new NotifyFunc("PSPrintAfterBeginSetup",			"PDDoc doc, ASStm stm, void* clientData"),								
	/*65*/	new NotifyFunc("PSPrintBeforeEndSetup",				"PDDoc doc, ASStm stm, void* clientData"),								
	/*66*/ 	new NotifyFunc("PSPrintAfterBeginPageSetup",		"PDDoc doc, ASInt32 page, ASStm stm, void* clientData"),				
	/*67*/	new NotifyFunc("PSPrintAfterPageTrailer",			"PDDoc doc, ASInt32 page, ASStm stm, void *clientData"),				
	/*68*/	new NotifyFunc("PSPrintAfterTrailer",				"PDDoc doc, ASStm stm, void* clientData"),								
	/*69*/	new NotifyFunc("PSPrintBeforeEndComments",			"PDDoc doc, ASStm stm, void* clientData"),								
	/*70*/	new NotifyFunc("PSPrintAfterEmitExtGState",			"ASStm stm, void* clientData"),											
	/*71*/	new NotifyFunc("AVDocDidClickName",					"AVDoc doc, CosObj nameObj, void* clientData"),							
	/*72*/ 	new NotifyFunc("PDDocDidImportAnnots",				"PDDoc doc, void* clientData"),											
	/*73*/	new NotifyFunc("AVAppWillCloseAllInternalDocs",		"void* clientData"),													
	/*74*/	new NotifyFunc("PDNameTreeNameAdded",				"PDNameTree nameTree, CosObj key, CosObj value, void* clientData"),		
	/*75*/	new NotifyFunc("PDNameTreeNameRemoved",				"PDNameTree nameTree, CosObj key, void* clientData"),					
	/*76*/	new NotifyFunc("PDDocDidClose",						"PDDoc doc, void* clientData"),											
	/*77*/ 	new NotifyFunc("PDDocDidInsertPagesEx",				"PDDocInsertPagesParams params, void* clientData"),						
	/*78*/ 	new NotifyFunc("PDDocWillInsertPagesEx",			"PDDocInsertPagesParams params, void* clientData"),						
	/*79*/ 	new NotifyFunc("PDNumTreeNumAdded",					"PDNumTree numTree, ASInt32 key, CosObj value, void* clientData"),		
	/*80*/ 	new NotifyFunc("PDNumTreeNumRemoved",				"PDNumTree numTree, ASInt32 key, void* clientData"),					
	/*81*/ 	new NotifyFunc("PDBookmarkDidUnlink",				"PDBookmark bookmark, void* clientData"),								
	/*82*/	new NotifyFunc("AVDocDidDeleteSelection",			"AVDoc doc, ASAtom selType, void* selData, void* clientData"),			
	/*83*/ 	new NotifyFunc("PDDocWillPrintTiledPage",			"PDDoc doc, ASInt32 pageNum, ASStm stm, ASInt32 whichSheet, ASInt32 totalSheets, ASFixedRect* cropRegion, PDTile tile, void* clientData"),
	/*84*/	new NotifyFunc("PDDocPrintingTiledPage",			"PDDoc doc, ASInt32 page, ASStm stm, ASInt32 whichRow, ASInt32 whichColumn, ASInt32 numRows, ASInt32 numColumns, ASFixedRect* cropRegion, PDTile tile, void* clientData"),
	/*85*/	new NotifyFunc("PDDocDidPrintTiledPage",			"PDDoc doc, ASInt32 page, ASStm stm, ASInt32 error, ASInt32 whichSheet, ASInt32 totalSheets, void* clientData"),
	/*86*/	new NotifyFunc("PDPageWillPrintAnnots",				"PDDoc doc, ASInt32 pageNum, ASStm stm, void* clientData"),				
	/*87*/	new NotifyFunc("PDPageDidPrintAnnots",				"PDDoc doc, ASInt32 page, ASStm stm, void* clientData"),				
	/*88*/	new NotifyFunc("PDDocDidOpen",						"PDDoc doc, void* clientData"),											
	/*89*/	new NotifyFunc("PDDocCalculateMetadata",			"PDDoc pdDoc, void* clientData"),										
	/*90*/	new NotifyFunc("AVAppPrefDidChange",				"const char* section, const char* key, void* clientData"),				
	/*91*/ 	new NotifyFunc("AVAppOldPrefDidChange",				"AVPrefsType preference, void* clientData"),							
	/*92*/ 	new NotifyFunc("PDDocDidChangePageAreas",			"PDDoc pdDoc, ASInt32 areaMask, ASInt32 firstPage, ASInt32 lastPage, void* clientData"),
	/*93*/	new NotifyFunc("PSPrintBeforeAcrobatProcsets",		"PDDoc doc, ASStm stm, void* clientData"),								
	/*94*/	new NotifyFunc("AVPageViewWillDraw",				"AVPageView pageView, void* clientData"),								
	/*95*/	new NotifyFunc("AVPageViewAnnotDidPerformOp",		"AVPageView pageView, PDAnnot pdAnnot, AVAnnotOp annotOp, void* clientData"),
	/*96*/ 	new NotifyFunc("PDPageWillPrintAnnot",				"PDAnnot annot, ASInt32 pageNum, void* clientData"),					
	/*97*/ 	new NotifyFunc("PDPageDidPrintAnnot",				"PDAnnot annot, ASInt32 page, ASInt32 status, void* clientData"),		
	/*98*/	new NotifyFunc("AVAppUsingPDDocForBatch",			"AVBatchContext batchContext, PDDoc pdDoc, ASBool isUsing, void* clientData"),
	/*99*/	new NotifyFunc("AVDocActivePageViewDidChange",		"AVDoc avDoc, AVPageView newPageView, AVPageView oldPageView, void* clientData"),
	/*100*/	new NotifyFunc("AVPageViewWasCreated",				"AVPageView pageView, void* clientData"),								
	/*101*/	new NotifyFunc("AVPageViewWillDestroy",				"AVPageView pageView, void* clientData"),								
	/*102*/ new NotifyFunc("AVPageViewDidChangeEx",				"AVPageView pageView, ASInt16 how, const AVDevRectP rect, void *clientData"),
	/*103*/	new NotifyFunc("PDBookmarkWillChangeOpenState",		"PDBookmark bookmark, ASBool open, void* clientData"),					
	/*104*/	new NotifyFunc("PDBookmarkDidChangeOpenState",		"PDBookmark bookmark, ASBool open, void* clientData"),					
	/*105*/	new NotifyFunc("AVAppSystemLogonSessionSwitched",	"const char* switchState, void* clientData"),							
	/*106*/	new NotifyFunc("PDOCContextWillChange",				"PDOCContext ocContext, PDOCContextChangeType whatWillHappen, void* objects, void* clientData"),
	/*107*/	new NotifyFunc("PDOCContextDidChange",				"PDOCContext ocContext, PDOCContextChangeType whatHappened, void* objects, ASErrorCode error, void *clientData"),
	/*108*/ new NotifyFunc("PDDocOCWillChange",					"PDDoc doc, PDDocOCChangeType whatWillHappen, void* object, void* clientData"),
	/*109*/ new NotifyFunc("PDDocOCDidChange",					"PDDoc doc, PDDocOCChangeType whatHappened, void* object, ASErrorCode error, void *clientData"),
	/*110*/	new NotifyFunc("PDPageDidRemoveAnnotEx",			"PDPage page, PDAnnot removedAnnot, ASInt32 error, void* clientData"),	
	/*111*/ new NotifyFunc("PDDocWillPrintDocInMode",			"PDDoc doc, PDPrintWhat printMode, void* clientData"),					
	/*112*/	new NotifyFunc("AVPageViewDocDidChange",			"AVPageView pageView, AVDoc newDoc, AVDoc oldDoc, void* clientData"),	
	/*113*/	new NotifyFunc("AVDocDidClearSelection",			"AVDoc doc, void* clientData"),											
	/*114*/	new NotifyFunc("AVAppDidInitExtensions",			"void* clientData"),													
	/*115*/	new NotifyFunc("AVAppWillTerminateExtensions",		"void* clientData"),													
	/*116*/	new NotifyFunc("AVAppToolDidChange",				"AVDoc activeDoc, AVTool prevTool, AVTool curTool, void* clientData"),	
	/*117*/	new NotifyFunc("PDDocPermsReady",					"PDDoc doc, void* clientData")                           ,
			};
			// Orders the entries via IComparable.CompareTo, that is, by name. For example, entry
			// 117, "PDDocPermsReady", lands ahead of entry 84, "PDDocPrintingTiledPage", because
			// at the sixth character 'e' sorts before 'r'.
			System.Array.Sort(nfs);
			// The cache is set only after sorting, so the array any caller gets back is already in
			// name order.
			NotifyFuncs = nfs;
			return NotifyFuncs;
		}

		/// <summary>
		/// Placeholder tokens this item supplies; the position of each token must line up with the
		/// matching case in Value, so 0 is the name and 1 is the argument list.
		/// </summary>
		static string[] Vars = new string [] {
			"$NotifyFuncName$",
			"$NotifyFuncArgs$",
		};

		/// <summary>
		/// Reports 2, the length of Vars, so an iterator asks Var and Value for indexes 0 and 1
		/// only.
		/// </summary>
		public override int Count
		{
			get { return Vars.Length; }
		}
		/// <summary>
		/// Indexes straight into Vars; any i outside 0 to 1 throws IndexOutOfRangeException, unlike
		/// Value, which returns null.
		/// </summary>
		public override string Var(int i)
		{
			return Vars[i];
		}
		/// <summary>
		/// Gives the replacement text for the token Var(i) returns; for example, Value(1) on entry
		/// 0 yields "void* clientData" for "$NotifyFuncArgs$".
		/// </summary>
		public override string Value(int i)
		{
			switch (i)
			{
				case 0: return name;
				case 1: return args;
				// Any other index has no token, so null is returned rather than an exception.
				default: return null;
			}
		}

		/// <summary>
		/// Tokens that mark where a block repeated once per notification starts and ends; both are
		/// fixed strings shared by all instances.
		/// </summary>
		static public string Start	{ get { return "$NotifyFuncIterator$"; } }
		static public string End	{ get { return "$EndNotifyFuncIterator$"; } }

		/// <summary>
		/// Returning only the name means a list box shows just the callback name, and
		/// FindStringExact on a name finds this entry.
		/// </summary>
		public override string ToString()
		{
			return name;
		}

			
		//IComparable
		public int CompareTo(object obj)
		{
			// Any object that is not a NotifyFunc, including null, compares as equal (0) instead
			// of throwing.
			if (obj is NotifyFunc)
			{
				NotifyFunc o = (NotifyFunc) obj;
				// Uses string.CompareTo, a culture-sensitive comparison; for instance
				// "AVAppDidInitialize" sorts before "AVAppWillQuit" because 'D' precedes 'W'.
				return name.CompareTo(o.name);
			}
			return 0;
		}
	
	}
}
