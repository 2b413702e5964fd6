/* $ProjectName$.cpp: the entry points of the $ProjectName$ plug-in. PIMain.c, from the
   plug-in SDK, calls them. */
$UseMFC$
#include <afxwin.h>
$EndUseMFC$
#include "PIHeaders.h"
$CustomTool$
#include <string.h>
$EndCustomTool$

$ExportHFT$
HFT gThisPluginHFT = NULL;

static ACCB1 HFT ACCB2 ProvideHFT(HFTServer server, ASUns32 version, void* rock)
{
	return gThisPluginHFT;
}

$EndExportHFT$
$ImportHFTIterator$
HFT g$ImportHFTName$HFT = NULL;
$EndImportHFTIterator$
$ReplaceFuncIterator$
ASCallback g$ReplaceFuncName$Replaced = NULL;

ACCB1 $ReplaceFuncReturns$ ACCB2 My$ReplaceFuncName$($ReplaceFuncArgs$)
{
	return CALL_REPLACED_PROC(gAcroViewHFT, $ReplaceFuncName$SEL, g$ReplaceFuncName$Replaced)($ReplaceFuncArgNames$);
}

$EndReplaceFuncIterator$
$NotifyFuncIterator$
ACCB1 void ACCB2 My$NotifyFuncName$($NotifyFuncArgs$)
{
}

$EndNotifyFuncIterator$
$Menu$
static void AddMenuItem(const char* menuName, const char* itemName, const char* title, AVExecuteProc proc)
{
	AVMenuItem item = AVMenuItemNew(title, itemName, NULL, false, NO_SHORTCUT, 0, NULL, gExtensionID);
	AVMenuItemSetExecuteProc(item, ASCallbackCreateProto(AVExecuteProc, proc), NULL);
	AVMenu menu = AVMenubarAcquireMenuByName(AVAppGetMenubar(), menuName);
	if (menu)
	{
		AVMenuAddMenuItem(menu, item, APPEND_MENUITEM);
		AVMenuRelease(menu);
	}
	AVMenuItemRelease(item);
}

$EndMenu$
$AddAbout$
static ACCB1 void ACCB2 AboutCommand(void* clientData)
{
	AVAlertNote("$ProjectName$ plug-in");
}

$EndAddAbout$
$AddPref$
static ACCB1 void ACCB2 PreferencesCommand(void* clientData)
{
	AVAlertNote("$ProjectName$ preferences: replace this with your dialog.");
}

$EndAddPref$
$AddHelp$
static ACCB1 void ACCB2 HelpCommand(void* clientData)
{
	AVAlertNote("$ProjectName$ help: replace this with your help.");
}

$EndAddHelp$
$Command$
static ACCB1 void ACCB2 Command(void* clientData)
{
	AVAlertNote("$ProjectName$ command: replace this with your command.");
}

$EndCommand$
$CustomTool$
static AVToolRec gToolRec;

static ACCB1 ASAtom ACCB2 ToolGetType(AVTool tool)
{
	return ASAtomFromString("$ProjectName$:Tool");
}

$EndCustomTool$
ACCB1 ASAtom ACCB2 GetExtensionName()
{
	return ASAtomFromString("$ProjectName$");
}

ACCB1 ASBool ACCB2 PluginExportHFTs(void)
{
$ExportHFT$
	HFTServer server = HFTServerNew("$ProjectName$", ASCallbackCreateProto(HFTServerProvideHFTProc, &ProvideHFT), NULL, NULL);
	gThisPluginHFT = HFTNew(server, 1);
$EndExportHFT$
	return true;
}

ACCB1 ASBool ACCB2 PluginImportReplaceAndRegister(void)
{
$ImportHFTIterator$
	/* 1 is the HFT version asked for: set the one your SDK's headers give for $ImportHFTName$. */
	g$ImportHFTName$HFT = ASExtensionMgrGetHFT(ASAtomFromString("$ImportHFTName$"), 1);
	if (g$ImportHFTName$HFT == NULL)
		return false;
$EndImportHFTIterator$
$ReplaceFuncIterator$
	g$ReplaceFuncName$Replaced = ASCallbackCreateReplacement($ReplaceFuncName$SEL, &My$ReplaceFuncName$);
	REPLACE(gAcroViewHFT, $ReplaceFuncName$SEL, g$ReplaceFuncName$Replaced);
$EndReplaceFuncIterator$
$NotifyFuncIterator$
	AVAppRegisterNotification($NotifyFuncName$NSEL, gExtensionID, ASCallbackCreateNotification($NotifyFuncName$, &My$NotifyFuncName$), NULL);
$EndNotifyFuncIterator$
	return true;
}

ACCB1 ASBool ACCB2 PluginInit(void)
{
$AddAbout$
	AddMenuItem("Help", "$ProjectName$:About", "About $ProjectName$...", &AboutCommand);
$EndAddAbout$
$AddPref$
	AddMenuItem("Edit", "$ProjectName$:Preferences", "$ProjectName$ Preferences...", &PreferencesCommand);
$EndAddPref$
$AddHelp$
	AddMenuItem("Help", "$ProjectName$:Help", "$ProjectName$ Help", &HelpCommand);
$EndAddHelp$
$CommandMenu$
	AddMenuItem("Edit", "$ProjectName$:Command", "$ProjectName$ Command", &Command);
$EndCommandMenu$
$CommandButton$
	AVToolButton button = AVToolButtonNew(ASAtomFromString("$ProjectName$:CommandButton"), NULL, false, false);
	AVToolButtonSetExecuteProc(button, ASCallbackCreateProto(AVExecuteProc, &Command), NULL);
	AVToolBarAddButton(AVAppGetToolBar(), button, false, NULL);
$EndCommandButton$
$CustomTool$
	memset(&gToolRec, 0, sizeof(gToolRec));
	gToolRec.size = sizeof(gToolRec);
	gToolRec.GetType = ASCallbackCreateProto(GetTypeProcType, &ToolGetType);
	AVAppRegisterTool(&gToolRec);
$EndCustomTool$
	return true;
}

ACCB1 ASBool ACCB2 PluginUnload(void)
{
	return true;
}
