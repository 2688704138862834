/*
 * Gathers small routines behind toolbar controls, settings pages, drawing commands and COM/XML
 * handling, most of which cast the incoming object pointer and forward it to a short-named native
 * helper. The Create methods all follow one pattern: allocate a fixed byte count, run a
 * constructor helper on it, and free the block if that constructor throws. Accessors for XML
 * interface pointers read the first pointer-sized field of their handle and raise a COM error when
 * it is zero. The rest covers vector buffer sizing, BSTR and VARIANT lifetime, a checked memory
 * copy, ordering three doubles, placing an arc dimension point and a version-aware recursive
 * directory copy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Checks a name one character at a time and returns 1 when it is acceptable or 0 at the first
	/// rejected character, which is also stored through errChar when that pointer is not null.
	/// </summary>
	internal static unsafe int IsValidName(ATL.NativeHandleWrapper* name, char* errChar)
	{
		int index = 0;
		// A count of zero or below skips the loop, so an empty name is reported valid.
		if (0 < bwui((ATL.CharBufferView*)name))
		{
			do
			{
				// PathGetCharTypeW returns 0 for a character that cannot appear in a path, and the
				// bits in 0xC flag wildcard and separator characters; either case rejects the
				// name.
				uint charType = PathGetCharTypeW(bwuh((ATL.CharBufferView*)name, index));
				if (charType == 0u || (charType & 0xCu) != 0)
				{
					if (errChar != null)
					{
						*errChar = bwuh((ATL.CharBufferView*)name, index);
					}
					return 0;
				}
				index++;
			}
			while (index < bwui((ATL.CharBufferView*)name));
		}
		return 1;
	}

	/// <summary>
	/// This stub and the two after it do nothing and report 0 to callers.
	/// </summary>
	internal static unsafe int RestoreBarState(CScriptToolBar* self, char* lpszProfileName, int nIndex, uint uiID)
	{
		return 0;
	}

	internal static unsafe int SaveBarState(CScriptToolBar* self, char* lpszProfileName, int nIndex, uint uiID)
	{
		return 0;
	}

	internal static unsafe int ResetToolBar(CScriptToolBar* self)
	{
		return 0;
	}

	internal static unsafe void SetScaleRatio(CRecordScriptListToolbarComboBoxButton* self, double ratio)
	{
	}

	internal static unsafe CRuntimeClass* GetRuntimeClass()
	{
		return byiy();
	}

	internal static unsafe AFX_MSGMAP* GetMessageMap(CScriptToolBar* self)
	{
		return bhci();
	}

	internal static unsafe CRuntimeClass* GetRuntimeClass2()
	{
		return bmob();
	}

	internal static unsafe void CopyFrom(CRecordScriptListToolbarComboBoxButton* self, CBCGPToolbarButton* src)
	{
		bmoh((CDJ2ToolbarComboBoxButton*)self, src);
	}

	/// <summary>
	/// StrCmpLogicalW treats digit runs as numbers, so "item2" sorts before "item10" instead of
	/// after it as a plain character comparison would.
	/// </summary>
	internal static unsafe int CompareItems(CRecordScriptListToolbarComboBoxButton* self, char* lpszItem1, char* lpszItem2)
	{
		return StrCmpLogicalW(lpszItem1, lpszItem2);
	}

	internal static unsafe void CreateControl(CRecordScriptListToolbarComboBoxButton* self, CWnd* pWndParent)
	{
		bmon((CDJ2ToolbarComboBoxButton*)self, pWndParent);
	}

	/// <summary>
	/// The notify code goes to bmol first, and its result is returned on every path.
	/// </summary>
	internal static unsafe int HandleNotify(CRecordScriptListToolbarComboBoxButton* self, int iNotifyCode)
	{
		int result = bmol((CDJ2ToolbarComboBoxButton*)self, iNotifyCode);
		if (iNotifyCode == 9 && byit((CBCGPToolbarComboBoxButton*)self) == -1)
		{
			return result;
		}
		return result;
	}

	internal static unsafe CRuntimeClass* GetRuntimeClassDe()
	{
		return byje();
	}

	internal static unsafe CRuntimeClass* GetRuntimeClassDr()
	{
		return bmai();
	}

	internal static unsafe AFX_MSGMAP* GetFontMessageMap(CSelectCurrentFontComboBox* self)
	{
		return bhdx();
	}

	internal static unsafe void OnInitializeFont(CSelectCurrentFontComboBox* self)
	{
	}

	/// <summary>
	/// wParam and lParam are not passed on; only the window pointer reaches bwwt.
	/// </summary>
	internal static unsafe long DefaultWindowProc(CSelectCurrentFontComboBox* self, ulong wParam, long lParam)
	{
		return bwwt((CWnd*)self);
	}

	internal static unsafe CRuntimeClass* GetLayerRuntimeClass()
	{
		return bqdm();
	}

	internal static unsafe AFX_MSGMAP* GetLayerMessageMap(CSelectCurrentLayerComboBox* self)
	{
		return bhen();
	}

	/// <summary>
	/// Allocates 1352 bytes and runs bhew on them; a null allocation gives a null result instead of
	/// a call. The flag becomes true only after the constructor returns, so the catch frees the
	/// block only when construction threw, then rethrows. The other Create methods below repeat
	/// this with their own sizes and constructors.
	/// </summary>
	internal static unsafe CObject* CreateColorPage()
	{
		CSelectionColorOptionsPage* page = (CSelectionColorOptionsPage*)@new(1352uL);
		bool constructed = false;
		CSelectionColorOptionsPage* result;
		try
		{
			if (page != null)
			{
				result = bhew(page);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), page);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetColorRuntimeClass()
	{
		return bmit();
	}

	internal static unsafe AFX_MSGMAP* GetColorMessageMap(CSelectionColorOptionsPage* self)
	{
		return bhfb();
	}

	/// <summary>
	/// Picks the handler from the control id that bwxt returns for the scroll bar; each of the four
	/// known ids first calls bwwd with 1, then its own handler.
	/// </summary>
	internal static unsafe void OnHScroll(CSelectionColorOptionsPage* self, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
	{
		int controlId = bwxt((CWnd*)pScrollBar);
		switch (controlId)
		{
		case 2482:
			bwwd((CWnd*)self, 1);
			bhfj(self);
			break;
		case 2484:
			bwwd((CWnd*)self, 1);
			bhfk(self);
			break;
		case 2489:
			bwwd((CWnd*)self, 1);
			bhfl(self);
			break;
		case 2465:
			bwwd((CWnd*)self, 1);
			bhfm(self);
			break;
		}
		// Runs for every scroll bar, including ids the switch does not handle.
		bwxs((CWnd*)self, nSBCode, nPos, pScrollBar);
	}

	/// <summary>
	/// This handler and the one after it are identical: bwwd with 1, then bhfi.
	/// </summary>
	internal static unsafe void OnSelectorClick(CSelectionColorOptionsPage* self)
	{
		bwwd((CWnd*)self, 1);
		bhfi(self);
	}

	internal static unsafe void OnSelectorChanged(CSelectionColorOptionsPage* self)
	{
		bwwd((CWnd*)self, 1);
		bhfi(self);
	}

	internal static unsafe CRuntimeClass* GetSolidRuntimeClass()
	{
		return bufu();
	}

	internal static unsafe AFX_MSGMAP* GetSolidMessageMap(CSolidHatchColorWnd* self)
	{
		return bhfv();
	}

	internal static unsafe CRuntimeClass* GetStyleRuntimeClass()
	{
		return bpbp();
	}

	internal static unsafe void Serialize(CStyleToolbarComboBoxButton* self, CArchive* ar)
	{
		bmog((CDJ2ToolbarComboBoxButton*)self, ar);
	}

	/// <summary>
	/// Runs the base handler bpbx with the document before bhgh, then always reports 1.
	/// </summary>
	internal static unsafe int OnDocumentChanged(CStyleToolbarComboBoxButton* self, Draw2dDocument* drawDoc)
	{
		bpbx((CFeaturesSettingComboBoxButton*)self, drawDoc);
		bhgh(self);
		return 1;
	}

	internal static unsafe CRuntimeClass* GetStyleRuntimeClass2()
	{
		return bjez();
	}

	internal static unsafe void InitAlignCommand(DJ2Command.Align2dCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetAngleRuntimeClass()
	{
		return bhsk();
	}

	internal static unsafe void InitAngleOf2Line(DJ2Command.AngleOf2LineParameterModifier* self)
	{
		bhso((DJ2Command.AngleParameterModifierBase*)self);
	}

	/// <summary>
	/// Same allocate-construct-free-on-throw pattern as CreateColorPage, with a 120-byte block
	/// built by bhhw.
	/// </summary>
	internal static unsafe CObject* CreateAttributeItem()
	{
		DJ2Command.AttributeParameterItem* item = (DJ2Command.AttributeParameterItem*)@new(120uL);
		bool constructed = false;
		DJ2Command.AttributeParameterItem* result;
		try
		{
			if (item != null)
			{
				result = bhhw(item);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), item);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetAttributeRuntimeClass()
	{
		return bsjf();
	}

	internal static unsafe void ClearStorage(std.VectorBase* self)
	{
		Reset((std.VectorProxy3*)self);
	}

	internal static unsafe void Reset(std.VectorProxy3* self)
	{
		bhir((std.vr*)self, (std.ElementAllocator*)self);
	}

	/// <summary>
	/// Skipping the work when both pointers are equal means an object assigned to itself is left as
	/// it was rather than emptied by bhij before bhjb copies from it.
	/// </summary>
	internal static unsafe std.VectorProxy3* AssignFrom(std.VectorProxy3* self, std.VectorProxy3* _Right)
	{
		if (self != _Right)
		{
			bhij(self);
			bhjb(self, _Right);
		}
		return self;
	}

	/// <summary>
	/// Overwrites the first 8 bytes of the vector with the value bhji returns.
	/// </summary>
	internal static unsafe void InitEmpty(std.VectorProxy3* self)
	{
		*(long*)self = bhji((std.ElementAllocator*)self);
	}

	internal static unsafe void ReleaseData(std.ValueHolder* self)
	{
		bhjo((std.AllocatorBase*)self);
	}

	/// <summary>
	/// Passes the vector's first 8-byte field, read as a value, to bhjv along with the element.
	/// </summary>
	internal static unsafe std.ElementPointer* Insert(std.VectorProxy3* self, std.ValueRef* _Val)
	{
		return bhjv((std.ElementAllocator*)self, *(long*)self, _Val);
	}

	/// <summary>
	/// Returns raw storage for _Count elements of 80 bytes each, without constructing them.
	/// </summary>
	internal static unsafe std.ElementPointer* AllocateBuffer(std.ElementAllocator* self, ulong _Count)
	{
		// 230584300921369395 is the largest count whose product with 80 still fits in an unsigned
		// 64-bit value, so larger counts go to begt before the multiplication can wrap.
		if (_Count > 230584300921369395uL)
		{
			begt();
		}
		ulong size = _Count * 80;
		void* result;
		// A zero count gives null. Requests of 4096 bytes or more go to begu and smaller ones to
		// @new; for example 3 elements are 240 bytes and use @new, while 52 elements are 4160
		// bytes and use begu.
		if (size == 0)
		{
			result = null;
		}
		else if (size >= 4096)
		{
			result = begu(size);
		}
		else
		{
			result = @new(size);
		}
		return (std.ElementPointer*)result;
	}

	/// <summary>
	/// Returns the same limit AllocateBuffer checks, so the two must change together.
	/// </summary>
	internal static unsafe ulong MaxSize(std.VectorProxy3* self)
	{
		return 230584300921369395uL;
	}

	internal static unsafe CRuntimeClass* GetAddInRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void InitAddInManager(DJ2Command.AddInManagerCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	internal static unsafe AFX_MSGMAP* GetAddInListMessageMap(CAddInListBox* self)
	{
		return bhkw();
	}

	internal static unsafe void PrepareButton(CAddInListButton* self)
	{
		bwvb((CBCGPButton*)self);
	}

	internal static unsafe AFX_MSGMAP* GetAddInDialogMessageMap(CAddInManagerDialog* self)
	{
		return bhly();
	}

	internal static unsafe void InitDialog(CAddInManagerDialog* self)
	{
		byle((CBCGPDialog*)self);
	}

	internal static unsafe void ClosePage(CAddInManagerDialog* self)
	{
		// Passes -1 as the argument to bhmg.
		bhmg(self, -1);
	}

	internal static unsafe void ReleaseHandle(v.__l28.ComHandle* self)
	{
		bwuk((ATL.NativeHandleWrapper*)self);
	}

	/// <summary>
	/// Recursively copies a directory tree and returns false only when the source directory itself
	/// is missing; results from subdirectory calls are ignored. An existing destination file is
	/// overwritten only when it is not newer: a lower source file version skips it, and equal
	/// versions also skip it when the destination was written at or after the source's last write
	/// time.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CopyDirectory(string sourceDirName, string destDirName)
	{
		DirectoryInfo directoryInfo = new DirectoryInfo(sourceDirName);
		if (!directoryInfo.Exists)
		{
			return false;
		}
		// Missing destination folders are created at every level of the recursion.
		if (!Directory.Exists(destDirName))
		{
			Directory.CreateDirectory(destDirName);
		}
		FileInfo[] files = directoryInfo.GetFiles();
		for (int fileIndex = 0; fileIndex < files.Length; fileIndex++)
		{
			FileInfo fileInfo = files[fileIndex];
			string destFileName = Path.Combine(destDirName, fileInfo.Name);
			if (File.Exists(destFileName))
			{
				// new Version throws on a FileVersion string it cannot parse, and that exception
				// leaves this method.
				FileVersionInfo sourceVersionInfo = FileVersionInfo.GetVersionInfo(fileInfo.FullName);
				FileVersionInfo destVersionInfo = FileVersionInfo.GetVersionInfo(destFileName);
				Version sourceVersion;
				if (sourceVersionInfo != null && sourceVersionInfo.FileVersion != null)
				{
					sourceVersion = new Version(sourceVersionInfo.FileVersion);
				}
				else
				{
					sourceVersion = null;
				}
				Version destVersion;
				if (destVersionInfo != null && destVersionInfo.FileVersion != null)
				{
					destVersion = new Version(destVersionInfo.FileVersion);
				}
				else
				{
					destVersion = null;
				}
				// When either file has no version, the two are treated as the same version, so the
				// write-time test decides.
				bool sameVersion = true;
				if (sourceVersion != null && destVersion != null)
				{
					if (sourceVersion < destVersion)
					{
						continue;
					}
					sameVersion = sourceVersion == destVersion;
				}
				// A file named manifest.xml, in any letter case, skips the write-time test, so
				// with equal versions it is copied every time.
				bool compareTimes = string.Compare(fileInfo.Name, "manifest.xml", true) != 0;
				if (sameVersion && compareTimes)
				{
					DateTime lastWriteTime = File.GetLastWriteTime(fileInfo.FullName);
					if (File.GetLastWriteTime(destFileName) >= lastWriteTime)
					{
						continue;
					}
				}
				// CopyTo with overwrite fails on a read-only target, so that attribute is cleared
				// first.
				FileAttributes attributes = File.GetAttributes(destFileName);
				if ((attributes & FileAttributes.ReadOnly) != 0)
				{
					File.SetAttributes(destFileName, attributes & ~FileAttributes.ReadOnly);
				}
			}
			// Files with no existing copy at the destination reach this line directly.
			fileInfo.CopyTo(destFileName, true);
		}
		DirectoryInfo[] directories = directoryInfo.GetDirectories();
		for (int directoryIndex = 0; directoryIndex < directories.Length; directoryIndex++)
		{
			DirectoryInfo subDirectory = directories[directoryIndex];
			string destSubDirName = Path.Combine(destDirName, subDirectory.Name);
			CopyDirectory(subDirectory.FullName, destSubDirName);
		}
		return true;
	}

	/// <summary>
	/// Returns the pointer stored in the handle's first field and raises
	/// _com_issue_error(-2147467261) when it is zero.
	/// </summary>
	internal static unsafe MSXML2.IXMLDOMDocument* GetXmlDocument(TokenHandle* self)
	{
		ulong pointer = (ulong)(*(long*)self);
		if (pointer == 0L)
		{
			_com_issue_error(-2147467261);
		}
		return (MSXML2.IXMLDOMDocument*)pointer;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasDocument(FlagPair* self, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		int hasValue;
		if (*(long*)self != 0)
		{
			hasValue = 1;
		}
		else
		{
			hasValue = 0;
		}
		return (byte)hasValue != 0;
	}

	/// <summary>
	/// Same zero-checked read as GetXmlDocument, typed as a node list.
	/// </summary>
	internal static unsafe MSXML2.IXMLDOMNodeList* GetXmlNodeList(FlagPair* self)
	{
		ulong pointer = (ulong)(*(long*)self);
		if (pointer == 0L)
		{
			_com_issue_error(-2147467261);
		}
		return (MSXML2.IXMLDOMNodeList*)pointer;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasNodePointer(XmlNodeHandle* self, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		int hasValue;
		if (*(long*)self != 0)
		{
			hasValue = 1;
		}
		else
		{
			hasValue = 0;
		}
		return (byte)hasValue != 0;
	}

	/// <summary>
	/// Same zero-checked read, typed as a single node.
	/// </summary>
	internal static unsafe MSXML2.IXMLDOMNode* GetXmlNode(XmlNodeHandle* self)
	{
		ulong pointer = (ulong)(*(long*)self);
		if (pointer == 0L)
		{
			_com_issue_error(-2147467261);
		}
		return (MSXML2.IXMLDOMNode*)pointer;
	}

	/// <summary>
	/// Stores _Parg in the first field of self; _Pvector is not read.
	/// </summary>
	internal static unsafe std.NameHolder* InitFromName(std.NameHolder* self, ATL.NativeHandleWrapper* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	/// <summary>
	/// Releases the BSTR in the first field without setting that field to zero, so the object must
	/// not be freed through this method twice.
	/// </summary>
	internal static unsafe void FreeBstr(ATL.CComBSTR* self)
	{
		SysFreeString(*(long*)self);
	}

	internal static unsafe void ClearVariant(_variant_t* self)
	{
		VariantClear((tagVARIANT*)self);
	}

	/// <summary>
	/// Builds a 24-byte data block with bhoy from bstr and fCopy and stores it in self. When the
	/// constructor throws, the block is deleted and the exception rethrown.
	/// </summary>
	internal static unsafe _bstr_t* CreateBstr(_bstr_t* self, char* bstr, [MarshalAs(UnmanagedType.U1)] bool fCopy)
	{
		_bstr_t.Data_t* data = (_bstr_t.Data_t*)@new(24uL);
		bool constructed = false;
		_bstr_t.Data_t* result;
		try
		{
			if (data != null)
			{
				result = bhoy(data, bstr, fCopy);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		catch
		{
			if (!constructed)
			{
				delete(data, 24uL);
			}
			throw;
		}
		*(long*)self = (nint)result;
		// self is written before this check, so a null block is stored in self before the error
		// -2147024882 is raised.
		if (result == null)
		{
			_com_issue_error(-2147024882);
		}
		return self;
	}

	/// <summary>
	/// Zeroing the field after bhpa releases it makes a second call do nothing.
	/// </summary>
	internal static unsafe void ReleaseBstr(_bstr_t* self)
	{
		ulong data = (ulong)(*(long*)self);
		if (data != 0L)
		{
			bhpa(data);
			*(long*)self = 0L;
		}
	}

	/// <summary>
	/// Copies _SourceSize bytes using memmove, so overlapping ranges are allowed, and returns 0 on
	/// success or the code also stored in errno.
	/// </summary>
	internal static unsafe int SafeMemCopy(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		// A zero source size returns 0 before the pointer checks, so null pointers are accepted
		// when nothing is copied.
		if (_SourceSize == 0L)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		// Example: an 8-byte destination with a 16-byte source sets errno to 34 and returns 34
		// without copying.
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	/// <summary>
	/// Allocates 552 bytes built by bhpj, freeing them if the constructor throws.
	/// </summary>
	internal static unsafe CObject* CreateAdjustCommand()
	{
		DJ2Command.Adjust2dCommand* command = (DJ2Command.Adjust2dCommand*)@new(552uL);
		bool constructed = false;
		DJ2Command.Adjust2dCommand* result;
		try
		{
			if (command != null)
			{
				result = bhpj(command);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), command);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetAdjustRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void OnMouseDown(DJ2Command.Adjust2dCommand* self, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
	{
	}

	/// <summary>
	/// Leaves the three doubles in ascending order using two conditional swaps and a third
	/// comparison; _Pred is never called. Example: 3,2,1 becomes 2,3,1 after the first swap, 2,1,3
	/// after moving the largest to the end, then 1,2,3.
	/// </summary>
	internal static unsafe void SortThree(double* _First, double* _Mid, double* _Last, std.ElementPredicate _Pred)
	{
		double mid = *_Mid;
		double first = *_First;
		if (mid < first)
		{
			*_Mid = first;
			*_First = mid;
		}
		double last = *_Last;
		// After the first step *_First is not above *_Mid, so only a value moved down into the
		// middle needs the further check against the first.
		if (last < *_Mid)
		{
			*_Last = *_Mid;
			*_Mid = last;
			first = *_First;
			if (last < first)
			{
				*_Mid = first;
				*_First = last;
			}
		}
	}

	internal static unsafe CRuntimeClass* GetAngledRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void InitAngledLine(DJ2Command.AngledLine2dCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetAngleOf2PointRuntimeClass()
	{
		return bhsk();
	}

	internal static unsafe void InitAngleOf2Point(DJ2Command.AngleOf2PointParameterModifier* self)
	{
		bhso((DJ2Command.AngleParameterModifierBase*)self);
	}

	internal static unsafe CRuntimeClass* GetAngleOf3PointRuntimeClass()
	{
		return bhsk();
	}

	internal static unsafe void InitAngleOf3Point(DJ2Command.AngleOf3PointParameterModifier* self)
	{
		bhso((DJ2Command.AngleParameterModifierBase*)self);
	}

	internal static unsafe CRuntimeClass* GetAngleParamRuntimeClass()
	{
		return bmvx();
	}

	internal static unsafe int SetAngle(DJ2Command.AngleParameterItem* self, double angle)
	{
		return bmwa((DJ2Command.DoubleParameterItem*)self, angle);
	}

	internal static unsafe CRuntimeClass* GetAngleItemRuntimeClass()
	{
		return bsjr();
	}

	internal static void ResetLrx()
	{
		lrx = lsr;
	}

	internal static unsafe CRuntimeClass* GetAngularRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void InitAngularDimension(DJ2Command.AngularDimension2dCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	/// <summary>
	/// Returns 0 when no point can be placed, otherwise fills locatePoint and returns 1. The values
	/// bxdh gives for startPoint and endPoint set a smaller and a larger radius, and the value for
	/// directionPoint chooses between them.
	/// </summary>
	internal static unsafe int ComputeArcPoint(NativePoint2d* centerPoint, NativePoint2d* startPoint, NativePoint2d* endPoint, double distanceFromBase, NativePoint2d* directionPoint, NativePoint2d* locatePoint)
	{
		double startRadius = bxdh(centerPoint, startPoint);
		double endRadius = bxdh(centerPoint, endPoint);
		double maxRadius;
		double minRadius;
		if (startRadius > endRadius)
		{
			maxRadius = startRadius;
		}
		else
		{
			maxRadius = endRadius;
		}
		if (startRadius < endRadius)
		{
			minRadius = startRadius;
		}
		else
		{
			minRadius = endRadius;
		}
		double radius;
		// Below the smaller radius by more than 1e-7 places the point inside: with radii 5 and 8
		// and distanceFromBase 2, the result is 5 - 2 = 3, while distanceFromBase 6 exceeds 5 and
		// returns 0. Otherwise the result is 8 + 2 = 10.
		if (bxdh(centerPoint, directionPoint) - minRadius < -1E-07)
		{
			if (distanceFromBase - minRadius > 1E-07)
			{
				return 0;
			}
			radius = minRadius - distanceFromBase;
		}
		else
		{
			radius = maxRadius + distanceFromBase;
		}
		// When bxce reports directionPoint within 1e-7 of centerPoint, no angle can be taken from
		// them, so 0 is returned.
		if (bxce(centerPoint, directionPoint, 1E-07))
		{
			return 0;
		}
		double angle = bykg(centerPoint, directionPoint);
		// The point is first set radius along x from the center with the center's other
		// coordinate, then bynj applies the angle bykg gave for directionPoint.
		double x = bxao(centerPoint) + radius;
		bwzu(locatePoint, x, bxam(centerPoint));
		bynj(locatePoint, centerPoint, angle);
		return 1;
	}

	internal static void ResetLzm()
	{
		lzm = mag;
	}

	/// <summary>
	/// Allocates 72 bytes built by bhuc, freeing them if the constructor throws.
	/// </summary>
	internal static unsafe CObject* CreateAngularDimFeature()
	{
		DJ2Command.AngularDimension2dFeatureProperty* property = (DJ2Command.AngularDimension2dFeatureProperty*)@new(72uL);
		bool constructed = false;
		DJ2Command.AngularDimension2dFeatureProperty* result;
		try
		{
			if (property != null)
			{
				result = bhuc(property);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), property);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetAngularDimRuntimeClass()
	{
		return bunc();
	}

	internal static unsafe AFX_MSGMAP* GetSnapMessageMap(CAngularSnapComboBox* self)
	{
		return bhvt();
	}

	/// <summary>
	/// When the base creation returns -1 that value is passed on and bhwa is not run; otherwise
	/// bhwa runs and 0 is returned.
	/// </summary>
	internal static unsafe int OnCreate(CAngularSnapComboBox* self, tagCREATESTRUCTW* lpCreateStruct)
	{
		if (blzz((CDJ2EditComboBox*)self, lpCreateStruct) == -1)
		{
			return -1;
		}
		bhwa(self);
		return 0;
	}

	internal static unsafe int OnDestroy(CAngularSnapComboBox* self)
	{
		bhwd(self);
		return 0;
	}

	/// <summary>
	/// bhwe runs before the base window procedure gets the message.
	/// </summary>
	internal static unsafe long DefaultProc(CAngularSnapComboBox* self, ulong wParam, long lParam)
	{
		bhwe(self);
		return bmac((CDJ2EditComboBox*)self, wParam, lParam);
	}

	internal static unsafe int PreTranslateMessage(CAngularSnapComboBox* self, tagMSG* pMsg)
	{
		return PreTranslateEditCombo((CDJ2EditComboBox*)self, pMsg);
	}

	internal static unsafe CRuntimeClass* GetSnapRuntimeClass()
	{
		return bmob();
	}

	internal static unsafe void SerializeSnap(CAngularSnapToolbarComboBoxButton* self, CArchive* ar)
	{
		bmog((CDJ2ToolbarComboBoxButton*)self, ar);
	}

	/// <summary>
	/// After the base control is created, the value read by bhwu is passed straight back to bhwt.
	/// </summary>
	internal static unsafe void CreateSnapCombo(CAngularSnapToolbarComboBoxButton* self, CWnd* pWndParent)
	{
		bmon((CDJ2ToolbarComboBoxButton*)self, pWndParent);
		double value = bhwu(self);
		bhwt(self, value);
	}

	internal static unsafe int BuildPopupMenu(CAngularSnapToolbarComboBoxButton* self, CMenu* pPopup)
	{
		return bmoi((CDJ2ToolbarComboBoxButton*)self, pPopup);
	}

	/// <summary>
	/// Only the first 4-byte field is set to zero.
	/// </summary>
	internal static unsafe ApplicationUpdater* InitUpdater(ApplicationUpdater* self)
	{
		*(int*)self = 0;
		return self;
	}

	internal static unsafe void CleanupUpdater(ApplicationUpdater* self)
	{
	}

	/// <summary>
	/// Same zero-checked pointer read as the other XML accessors, typed as IXMLDOMDocument2.
	/// </summary>
	internal static unsafe MSXML2.IXMLDOMDocument2* GetXmlDocument2(ItemKey* self)
	{
		ulong pointer = (ulong)(*(long*)self);
		if (pointer == 0L)
		{
			_com_issue_error(-2147467261);
		}
		return (MSXML2.IXMLDOMDocument2*)pointer;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNodeNull(XmlNodeHandle* self, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		int isNull;
		if (*(long*)self == 0L)
		{
			isNull = 1;
		}
		else
		{
			isNull = 0;
		}
		return (byte)isNull != 0;
	}

	/// <summary>
	/// Stores the current time from _time64, in seconds, in the first field.
	/// </summary>
	internal static unsafe ATL.CTime* InitNow(ATL.CTime* self)
	{
		*(long*)self = _time64(0L);
		return self;
	}

	internal static unsafe CRuntimeClass* GetArcRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void InitArc(DJ2Command.Arc2dCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	/// <summary>
	/// Allocates 72 bytes built by bhxy, freeing them if the constructor throws.
	/// </summary>
	internal static unsafe CObject* CreateArcFeature()
	{
		DJ2Command.Arc2dFeatureProperty* property = (DJ2Command.Arc2dFeatureProperty*)@new(72uL);
		bool constructed = false;
		DJ2Command.Arc2dFeatureProperty* result;
		try
		{
			if (property != null)
			{
				result = bhxy(property);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), property);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetArcFeatureRuntimeClass()
	{
		return bunc();
	}

	internal static void ResetMpe()
	{
		mpe = mpy;
	}

	internal static unsafe CRuntimeClass* GetArcDimRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void InitArcDimension(DJ2Command.ArcDimension2dCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	internal static void ResetMwt()
	{
		mwt = mxn;
	}

	/// <summary>
	/// Allocates 72 bytes built by bhzp, freeing them if the constructor throws.
	/// </summary>
	internal static unsafe CObject* CreateArcDimFeature()
	{
		DJ2Command.ArcDimension2dFeatureProperty* property = (DJ2Command.ArcDimension2dFeatureProperty*)@new(72uL);
		bool constructed = false;
		DJ2Command.ArcDimension2dFeatureProperty* result;
		try
		{
			if (property != null)
			{
				result = bhzp(property);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), property);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetArcDimFeatureRuntimeClass()
	{
		return bunc();
	}

	internal static unsafe CRuntimeClass* GetArcOf2PointRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void InitArcOf2Point(DJ2Command.ArcOf2Point2dCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetArcOf2TangentRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void InitArcOf2Tangent(DJ2Command.ArcOf2Tangent2dCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetArcOf3PointRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void InitArcOf3Point(DJ2Command.ArcOf3Point2dCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetArcOf3TangentRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void InitArcOf3Tangent(DJ2Command.ArcOf3Tangent2dCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetArcOfTangentRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void InitArcOfTangent(DJ2Command.ArcOfTangent2dCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetAroundRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void InitAroundCatcher(DJ2Command.AroundCatcher2dCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetAttributeCommandRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void InitAttribute(DJ2Command.Attribute2dCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetAttributeDialogRuntimeClass()
	{
		return bwvj();
	}

	internal static unsafe AFX_MSGMAP* GetAttributeMessageMap(CAttributeDialog* self)
	{
		return bidy();
	}

	internal static unsafe void OnAttributeInit(CAttributeDialog* self)
	{
	}

	internal static unsafe void DestroyAll(std.AttributeList2* self)
	{
		biez(self);
	}

	/// <summary>
	/// 384307168202282325 is the largest count whose product with 48 fits in an unsigned 64-bit
	/// value; AllocateAttributes checks the same limit.
	/// </summary>
	internal static unsafe ulong MaxAttributeCount(std.AttributeList2* self)
	{
		return 384307168202282325uL;
	}

	internal static unsafe CAttributeDialog.AttributeInfo* AllocateAttributes(std.AttributeAllocator* self, ulong _Count)
	{
		if (_Count > 384307168202282325uL)
		{
			begt();
		}
		ulong size = _Count * 48;
		void* result;
		if (size == 0)
		{
			result = null;
		}
		else if (size >= 4096)
		{
			result = begu(size);
		}
		else
		{
			result = @new(size);
		}
		return (CAttributeDialog.AttributeInfo*)result;
	}

	/// <summary>
	/// A null source raises the COM error before self is touched.
	/// </summary>
	internal static unsafe _variant_t* CopyVariant(_variant_t* self, tagVARIANT* pSrc)
	{
		if (pSrc == null)
		{
			_com_issue_error(-2147467261);
		}
		// VariantCopy clears its destination before copying, so self is initialised first to keep
		// it from clearing whatever bytes were there.
		VariantInit((tagVARIANT*)self);
		int hr = VariantCopy((tagVARIANT*)self, pSrc);
		// Any negative HRESULT from the copy is raised through _com_issue_error.
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
		return self;
	}

	/// <summary>
	/// Allocates 576 bytes built by bifz, freeing them if the constructor throws.
	/// </summary>
	internal static unsafe CObject* CreateBalloonCommand()
	{
		DJ2Command.Balloon2dCommand* command = (DJ2Command.Balloon2dCommand*)@new(576uL);
		bool constructed = false;
		DJ2Command.Balloon2dCommand* result;
		try
		{
			if (command != null)
			{
				result = bifz(command);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), command);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetBalloonRuntimeClass()
	{
		return bjez();
	}

	/// <summary>
	/// Allocates 80 bytes built by bigv, freeing them if the constructor throws.
	/// </summary>
	internal static unsafe CObject* CreateBalloonFeature()
	{
		DJ2Command.Balloon2dFeatureProperty* property = (DJ2Command.Balloon2dFeatureProperty*)@new(80uL);
		bool constructed = false;
		DJ2Command.Balloon2dFeatureProperty* result;
		try
		{
			if (property != null)
			{
				result = bigv(property);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), property);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetBalloonFeatureRuntimeClass()
	{
		return bunc();
	}

	/// <summary>
	/// Allocates 61528 bytes built by biho, freeing them if the constructor throws.
	/// </summary>
	internal static unsafe CObject* CreateBalloonPage()
	{
		CBalloonSettingPage* page = (CBalloonSettingPage*)@new(61528uL);
		bool constructed = false;
		CBalloonSettingPage* result;
		try
		{
			if (page != null)
			{
				result = biho(page);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), page);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetBalloonPageRuntimeClass()
	{
		return boxj();
	}

	internal static unsafe AFX_MSGMAP* GetBalloonPageMessageMap(CBalloonSettingPage* self)
	{
		return biht();
	}

	/// <summary>
	/// Each SetOption method passes its own id to boxr, then calls biif.
	/// </summary>
	internal static unsafe void SetOptionA(CBalloonSettingPage* self)
	{
		boxr((CFeatureSettingPropertyPage*)self, 2115);
		biif(self);
	}

	internal static unsafe void SetOptionB(CBalloonSettingPage* self)
	{
		boxr((CFeatureSettingPropertyPage*)self, 2164);
		biif(self);
	}

	internal static unsafe void SetOptionC(CBalloonSettingPage* self)
	{
		boxr((CFeatureSettingPropertyPage*)self, 2108);
		biif(self);
	}

	internal static unsafe void SetOptionD(CBalloonSettingPage* self)
	{
		boxr((CFeatureSettingPropertyPage*)self, 2109);
		biif(self);
	}

	internal static unsafe void SetOptionE(CBalloonSettingPage* self)
	{
		boxr((CFeatureSettingPropertyPage*)self, 2112);
		biif(self);
	}

	internal static unsafe void SetOptionF(CBalloonSettingPage* self)
	{
		boxr((CFeatureSettingPropertyPage*)self, 2110);
		biif(self);
	}

	/// <summary>
	/// Passes 1 to boxq; the toggle handlers below pass 0.
	/// </summary>
	internal static unsafe void DisableOption(CBalloonSettingPage* self)
	{
		boxq((CFeatureSettingPropertyPage*)self, 1);
	}

	/// <summary>
	/// Only when bwwd with 1 returns non-zero are biif and boxq(0) run; ToggleOptionAlt does the
	/// same.
	/// </summary>
	internal static unsafe void ToggleOption(CBalloonSettingPage* self)
	{
		if (bwwd((CWnd*)self, 1) != 0)
		{
			biif(self);
			boxq((CFeatureSettingPropertyPage*)self, 0);
		}
	}

	internal static unsafe void ToggleOptionAlt(CBalloonSettingPage* self)
	{
		if (bwwd((CWnd*)self, 1) != 0)
		{
			biif(self);
			boxq((CFeatureSettingPropertyPage*)self, 0);
		}
	}

	internal static unsafe void OnInitPage(CBalloonSettingPage* self)
	{
	}

	internal static unsafe CRuntimeClass* GetBSplineRuntimeClass()
	{
		return bjez();
	}

	internal static unsafe void InitBSplineCurve(DJ2Command.BSplineCurve2dCommand* self)
	{
		bjfh((DJ2Command.CommandBase*)self);
	}

	/// <summary>
	/// Allocates 80 bytes built by bijh, freeing them if the constructor throws.
	/// </summary>
	internal static unsafe CObject* CreateBSplineFeature()
	{
		DJ2Command.BSplineCurve2dFeatureProperty* property = (DJ2Command.BSplineCurve2dFeatureProperty*)@new(80uL);
		bool constructed = false;
		DJ2Command.BSplineCurve2dFeatureProperty* result;
		try
		{
			if (property != null)
			{
				result = bijh(property);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&FreeMemory), property);
			}
			throw;
		}
		return (CObject*)result;
	}
}
