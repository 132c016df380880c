/*
 * Bridges native C++ data and managed .NET code. Module1 holds the low-level pieces: pointer
 * reinterpretations that forward to other Module1 routines or copy the first 8 bytes between
 * structs, and lookups that read process, user, session, key and document data from the current
 * interface form. It also releases native record arrays and BSTRs, and keeps module load and
 * unload bookkeeping built on a GCHandle-held error message, Interlocked counters and a
 * reference-counted lock object. AcessaBancoCEPNet answers state, municipality and address queries
 * from in-memory lists whose entries refer to one another through 1-based ids.
 * DotNetBasicTypesHelper and CSharpCPPHelper turn native strings, currency values and packed dates
 * into .NET types.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Threading;

#pragma warning disable 1591

internal unsafe partial class Module1
{
	/// <summary>
	/// Returns the wide-character buffer size needed for _count bytes, plus one slot for a
	/// terminator; calling with a null output buffer and size 0 only measures. Example: if 5 bytes
	/// convert to 5 wide chars the result is 6, and an empty input measures 0 and returns 1.
	/// </summary>
	internal static unsafe UInt64 axw(SByte* _str, UInt64 _count)
	{
		// Counts above INT_MAX are rejected before the Int32 cast below could turn them negative.
		if (_count > 0x7fffffff)
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		UInt64 iNum = (UInt64) MultiByteToWideChar(3, 0, _str,
			(Int32)_count, null, 0);
		// A zero result counts as failure only when there was input to convert.
		if (iNum == 0 && _count != 0)
		{
			throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
		}
		return iNum + 1;
	}

	/// <summary>
	/// These wrappers reinterpret t as a related native type and pass it unchanged to the matching
	/// Module1 routine; no data is read or written here.
	/// </summary>
	internal static unsafe void aya(af* t)
	{
		azd(((std.au*) t));
	}

	internal static unsafe void ayb(ag* t)
	{
		aza(((std.ar*) t));
	}

	internal static unsafe void ayc(ah* t)
	{
		ayx(((std.ap*) t));
	}

	internal static unsafe void ayd(ai* t)
	{
		ayu(((std.an*) t));
	}

	internal static unsafe void aye(aj* t)
	{
		ayr(((std.al*) t));
	}

	internal static unsafe std.ak* ayg(std.al* t, std.ak* @as)
	{
		*((long*) @as) = *((long*) t);
		return (std.ak*) @as;
	}

	internal static unsafe std.am* ayi(std.an* t, std.am* @as)
	{
		*((long*) @as) = *((long*) t);
		return (std.am*) @as;
	}

	internal static unsafe std.ao* ayk(std.ap* t, std.ao* @as)
	{
		*((long*) @as) = *((long*) t);
		return (std.ao*) @as;
	}

	internal static unsafe std.aq* aym(std.ar* t, std.aq* @as)
	{
		*((long*) @as) = *((long*) t);
		return (std.aq*) @as;
	}

	internal static unsafe std.at* ayo(std.au* t, std.at* @as)
	{
		*((long*) @as) = *((long*) t);
		return (std.at*) @as;
	}

	internal static unsafe void ayp(msclr.interop.details.av* t)
	{
		bqf(*((long*) t));
	}

	internal static unsafe void azu(cv* t)
	{
		azy(((std.de*) t));
	}

	internal static unsafe std.cy* azv(std.da* t, std.cy* @as)
	{
		*((long*) @as) = *((long*) t);
		return (std.cy*) @as;
	}

	/// <summary>
	/// GetInterfaceForm() is called once for the null check and again for the read; with no form
	/// the default enum value is returned.
	/// </summary>
	internal static unsafe GD_E_PROCESSO bac(ZALBETIAConxNet.CGDIntegracaoPonteDotNet* t)
	{
		return ZALBETIAConxNet.CGDIntegracaoNet.GetInterfaceForm() != null
			? ((GD_E_PROCESSO) ZALBETIAConxNet.CGDIntegracaoNet
				.GetInterfaceForm().GetProcesso())
			: default(GD_E_PROCESSO);
	}

	/// <summary>
	/// Same pattern as bac: the user from the form, or 0 when there is none.
	/// </summary>
	internal static unsafe UInt16 bae(ZALBETIAConxNet.CGDIntegracaoPonteDotNet* t)
	{
		return ZALBETIAConxNet.CGDIntegracaoNet.GetInterfaceForm() != null
			? (UInt16) ZALBETIAConxNet.CGDIntegracaoNet.GetInterfaceForm()
				.GetUsuario()
			: (UInt16) 0;
	}

	internal static unsafe Int32 baf(ZALBETIAConxNet.CGDIntegracaoPonteDotNet* t)
	{
		return ZALBETIAConxNet.CGDIntegracaoNet.GetInterfaceForm() != null
			? ZALBETIAConxNet.CGDIntegracaoNet.GetInterfaceForm()
				.GetNumeroSessao()
			: 0;
	}

	/// <summary>
	/// Builds a composite key from the form's key: its MesAno goes through
	/// CSharpCPPHelper.FromMesAno and its Posicao is passed alongside to WKCreateChaveComposta; 0
	/// when no form is available.
	/// </summary>
	internal static unsafe UInt32 bag(ZALBETIAConxNet.CGDIntegracaoPonteDotNet* t)
	{
		return ZALBETIAConxNet.CGDIntegracaoNet.GetInterfaceForm() != null
			? WKCreateChaveComposta(CSharpCPPHelper.FromMesAno(ZALBETIAConxNet
				.CGDIntegracaoNet.GetInterfaceForm().GetChave()
				.MesAno), ZALBETIAConxNet
				.CGDIntegracaoNet.GetInterfaceForm().GetChave().Posicao)
			: 0u;
	}

	/// <summary>
	/// A fresh GDDocNet is filled by GetCamposDoc and then converted into the native doc; without a
	/// form doc is left as it was.
	/// </summary>
	internal static unsafe void bah(
		ZALBETIAConxNet.CGDIntegracaoPonteDotNet* t, CGDDoc* doc)
	{
		ZALBETIAConxNet.GDDocNet docNet = null;
		if (ZALBETIAConxNet.CGDIntegracaoNet.GetInterfaceForm() != null)
		{
			docNet = new ZALBETIAConxNet.GDDocNet();
			ZALBETIAConxNet.CGDIntegracaoNet.GetInterfaceForm().GetCamposDoc(ref docNet);
			ZALBETIAConxNet.CGDIntegracaoNet.ConvertNetToDados(ref docNet, doc);
        }
    }

	internal static unsafe void bar(std.cp._Bxty* t)
	{
	}

	internal static unsafe void bas(std.co* t)
	{
	}

	internal static unsafe void delete(void* pointer, void* place)
	{
	}

	internal static unsafe void bbw(er* t)
	{
		bby(((std.es*) t));
	}

	/// <summary>
	/// Frees an array of 32-byte records: in each of the first *rQtd records the string pointer at
	/// byte offset 16 goes to SysFreeString and is zeroed (record 2 sits at 2*32+16 = 80), then the
	/// block goes to bqf when bDelete is true or to CoTaskMemFree otherwise. *rQtd ends at 0 in
	/// every case, including when *pMem is already null.
	/// </summary>
	internal static unsafe void bcb(_REG_DF_MODULO_INFO** pMem, UInt32* rQtd,
									[MarshalAs(UnmanagedType.U1)] Boolean
										bDelete)
	{
		if (*((long*) pMem) != 0)
		{
			UInt32 i = 0;
			UInt64 pVoid;
			if (0 < *rQtd)
			{
				do
				{
					char** ptr = (char**) (*((long*) pMem) +
						(Int64) (i * 32UL) + 16);
					SysFreeString(*((long*) ptr));
                    *((long*) ptr) = 0;
                    i++;
				} while (i < *rQtd);
			}
			pVoid = (UInt64) (*((long*) pMem));
			if (pVoid != 0)
			{
				if (bDelete)
				{
					bqf(pVoid);
					*((long*) pMem) = 0;
				}
				else
				{
					CoTaskMemFree(pVoid);
					*((long*) pMem) = 0;
				}
			}
        }
        *rQtd = 0;
    }

	/// <summary>
	/// Releases the string held in the first 8 bytes of the CComBSTR; the field is not cleared
	/// afterwards.
	/// </summary>
	internal static unsafe void bce(ATL.CComBSTR* t)
	{
		SysFreeString(*((long*) t));
	}

	/// <summary>
	/// Turns a failing HRESULT into an MFC exception: the out-of-memory code gets the dedicated
	/// memory exception, any other value is passed to AfxThrowOleException.
	/// </summary>
	internal static void bcf(Int32 hr)
	{
		if (hr == unchecked((Int32) 0x8007000E)) // E_OUTOFMEMORY
		{
			AfxThrowMemoryException();
		}
		AfxThrowOleException(hr);
    }

	internal static unsafe void bdm(CObject* t)
	{
	}

	/// <summary>
	/// Registers bdo as an exit routine through _atexit_m.
	/// </summary>
	internal static unsafe void bdn()
	{
		_atexit_m((delegate*<void>) (&bdo));
	}

	internal static unsafe void bdw(fc* t)
	{
		bej(((std.fb*) t));
	}

	internal static unsafe void bdx(fe* t)
	{
		bei(((std.fo*) t));
	}

	internal static unsafe void bdy(fg* t)
	{
		beh(((std.fn*) t));
	}

	internal static unsafe void bea(fi* t)
	{
		beo(((fv*) t));
	}

	internal static unsafe void bes(ko* t)
	{
		bhs(((std.lt*) t));
	}

	internal static unsafe void bet(kp* t)
	{
		bii(((std.mf*) t));
	}

	internal static unsafe void beu(kq* t)
	{
		bhp(((std.ls*) t));
	}

	internal static unsafe void bev(kr* t)
	{
		bhn(((std.lr*) t));
	}

	internal static unsafe void bew(ks* t)
	{
		bhl(((std.lq*) t));
	}

	internal static unsafe void bex(kt* t)
	{
		bjn(((dk*) t));
	}

	internal static unsafe void bez(cr* t)
	{
		bhv(((std.cx*) t));
	}

	internal static unsafe void bfa(ku* t)
	{
		bhj(((std.lo*) t));
	}

	internal static unsafe void bfb(cs* t)
	{
		bhh(((std.cw*) t));
	}

	internal static unsafe void bfc(kv* t)
	{
		bhc(((std.ln*) t));
	}

	internal static unsafe void bfd(kw* t)
	{
		bha(((std.lm*) t));
	}

	internal static unsafe void bfe(kx* t)
	{
		bgx(((std.ll*) t));
	}

	internal static unsafe void bff(ky* t)
	{
		bgv(((std.lk*) t));
	}

	internal static unsafe void bfg(kz* t)
	{
		bgs(((std.lj*) t));
	}

	internal static unsafe void bfh(la* t)
	{
		bgq(((std.li*) t));
	}

	internal static unsafe void bfi(lb* t)
	{
		bic(((std.ma*) t));
	}

	internal static unsafe void bfj(lc* t)
	{
		bgo(((std.lh*) t));
	}

	internal static unsafe void bfk(ld* t)
	{
		bgj(((std.lg*) t));
	}

	internal static unsafe void bfl(le* t)
	{
		bgh(((std.lf*) t));
	}

	internal static unsafe std.lz* bfv(std.fm* t, std.lz* @as)
	{
		*((long*) @as) = *((long*) t);
		return (std.lz*) @as;
	}

	internal static unsafe std.kk* bia(std.fn* t, std.kk* @as)
	{
		*((long*) @as) = *((long*) t);
		return (std.kk*) @as;
	}

	internal static unsafe std.kl* bif(std.ma* t, std.kl* @as)
	{
		*((long*) @as) = *((long*) t);
		return (std.kl*) @as;
	}

	internal static unsafe std.km* bih(std.fo* t, std.km* @as)
	{
		*((long*) @as) = *((long*) t);
		return (std.km*) @as;
	}

	internal static unsafe std.no* bji(std.fb* t, std.no* @as)
	{
		*((long*) @as) = *((long*) t);
		return (std.no*) @as;
	}

	internal static unsafe void bkz(hh* t)
	{
		bky(((std.fp*) t));
	}

	/// <summary>
	/// Passes the pointer stored in t's first 8 bytes to azt together with 1 and 96.
	/// </summary>
	internal static unsafe void blc(std.di* t)
	{
		azt(*((long*) t), 1UL, 96UL);
	}

	internal static unsafe std.nw* azv(std.da* t, std.nw* @as)
	{
		*((long*) @as) = *((long*) t);
		return (std.nw*) @as;
	}

	/// <summary>
	/// Assigns _Right into t: bat(t, true, 0) runs on t first, then blz copies from _Right. The
	/// identity check skips both when they are the same object, so bat never acts on the source
	/// before blz reads it. Returns t for chaining.
	/// </summary>
	internal static unsafe std.cm* bll(std.cm* t, std.cm* _Right)
	{
		if (t != _Right)
		{
			bat(t, true, 0UL);
			blz(t, _Right);
		}

		return t;
	}

	internal static unsafe std.nz* bln(std.nz* t, std.cm* @as)
	{
		*((long*) t) = (Int64) @as;
		return (std.nz*) t;
	}

	/// <summary>
	/// bme and bmf never return normally; they convert load-time failures into module-load
	/// exceptions, bme keeping both the original and the later exception.
	/// </summary>
	internal static void bme(
		Exception innerException, Exception nestedException)
	{
		throw new b.ModuleLoadExceptionHandlerException(
			"A nested exception occurred after the primary exception that "
				+
				"caused the C++ module to fail to load.\n", innerException,
			nestedException);
	}

	internal static void bmf(String errorMessage)
	{
		throw new b.ModuleLoadException(errorMessage);
	}

	internal static void bmf(String errorMessage, Exception innerException)
	{
		throw new b.ModuleLoadException(errorMessage, innerException);
	}

	internal static void bmg(EventHandler handler)
	{
		b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static Boolean __scrt_is_safe_for_managed_code()
	{
		return __scrt_native_dllmain_reason > 1;
	}

	/// <summary>
	/// Keeps a boxed value alive and returns 0; cookie is not read.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Int32 bmk(void* cookie)
	{
		GC.KeepAlive((Object) 0x7fffffff);
		return 0;
	}

	/// <summary>
	/// True while initialization is still pending: either bml() holds and awv is false, or bmm()
	/// holds, axb is false and the native startup state is still uninitialized.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static Boolean bmn()
	{
		return bml() && !awv ||
			bmm() && !axb && __scrt_current_native_startup_state ==
				__scrt_native_startup_state.@__scrt_native_startup_state_uninitialized;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static Boolean bmo()
	{
		return awt;
	}

	/// <summary>
	/// bmq through bmw reset the module's flags and progress markers to zero or their default
	/// values.
	/// </summary>
	internal static void bmq()
	{
		awx = 0;
	}

	internal static void bmr()
	{
		awo = 0;
	}

	internal static void bms()
	{
		awz = false;
	}

	internal static void bmt()
	{
		axa = default(b.Progress);
	}

	internal static void bmu()
	{
		awq = default(b.Progress);
	}

	internal static void bmv()
	{
		axc = default(b.Progress);
	}

	internal static void bmw()
	{
		aws = default(b.Progress);
	}

	/// <summary>
	/// Stores this stage's failure message in the handle before calling bmp, so the held message
	/// matches the step in progress.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe void bmy(b.LanguageSupport* t)
	{
		bnn((ob*) t, "The C++ module failed to load while attempting to " +
			"initialize the default appdomain.\n");
		bmp();
	}

	/// <summary>
	/// Same message-then-act order, here before registering bnh for unload events through bmg.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal static unsafe void bnc(b.LanguageSupport* t)
	{
		bnn((ob*) t, "The C++ module failed to load during registration " +
			"for the unload events.\n");
		bmg(bnh);
	}

	[SecurityCritical]
	internal static void bne()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Undoes native startup: runs the exit callback and clears awv; only when awy is set does it
	/// call _cexit, reset the native startup state and clear awy, so that part runs once; axb is
	/// cleared in all cases.
	/// </summary>
	[SecurityCritical]
	internal static unsafe Int32 bnf(void* cookie)
	{
		_exit_callback();
		awv = false;
		if (awy)
		{
			_cexit();
			__scrt_current_native_startup_state =
				__scrt_native_startup_state.@__scrt_native_startup_state_uninitialized;
			awy = false;
		}

		axb = false;
		return 0;
	}

	/// <summary>
	/// Unload handler. The body runs only if awx is nonzero and this call is the one that swaps awo
	/// from 0 to 1, so repeated unload events run it at most once until bmr resets awo. aww is
	/// decremented, the app exit callback runs, and bng runs only when the count reached 0.
	/// </summary>
	[
		ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success),
		PrePrepareMethod, SecurityCritical
	]
	internal static void bnh(Object sender, EventArgs e)
	{
		if (awx != 0 &&
			Interlocked.Exchange(ref awo, 1) == 0)
		{
			Boolean shouldCleanup =
				Interlocked.Decrement(ref aww) == 0;
			bne();
			if (shouldCleanup)
				bng();
		}
	}

	/// <summary>
	/// Rolls back the increment made by bnl after a load failure. Any exception thrown during this
	/// cleanup is reported through bme together with innerException, so the original failure is
	/// carried along.
	/// </summary>
	[
		ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success),
		SecurityCritical, DebuggerStepThrough
	]
	internal static unsafe void bni(b.LanguageSupport* t, Exception innerException)
	{
		try
		{
			Boolean shouldCleanup =
				Interlocked.Decrement(ref aww) == 0;
			bne();
			if (shouldCleanup)
				bng();
		}
		catch (Exception ex)
		{
			bme(innerException, ex);
		}
		catch
		{
			bme(innerException, null);
		}
	}

	/// <summary>
	/// bnj and bnk pair up: bnj allocates the handle that holds the error message, bnk frees it.
	/// </summary>
	[SecurityCritical]
	internal static unsafe b.LanguageSupport* bnj(b.LanguageSupport* t)
	{
		bnp((ob*) t);
		return t;
	}

	[SecurityCritical]
	internal static unsafe void bnk(b.LanguageSupport* t)
	{
		bno((ob*) t);
	}

	/// <summary>
	/// Loads the module inside a constrained region. The generic failure message is stored first,
	/// then aww is incremented in a finally block so the increment and the lInterlocked flag are
	/// set together and cannot be split by an asynchronous exception. On any failure the increment
	/// is undone through bni only if it happened, and a ModuleLoadException carries whatever
	/// message the handle holds at that moment.
	/// </summary>
	[
		SecurityCritical, ReliabilityContract(Consistency.WillNotCorruptState,
			Cer.Success), DebuggerStepThrough
	]
	internal static unsafe void bnl(b.LanguageSupport* t)
	{
		Boolean lInterlocked = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			bnn((ob*) t, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref aww);
				lInterlocked = true;
			}

			bnd(t);
		}
		catch (Exception ex)
		{
			if (lInterlocked)
			{
				bni(t, ex);
			}

			bmf(bnm((ob*) t), ex);
		}
		catch
		{
			if (lInterlocked)
			{
				bni(t, null);
			}

			bmf(bnm((ob*) t), null);
		}
	}

	/// <summary>
	/// The ob struct stores a GCHandle in its first 8 bytes: bnp allocates it with a null target,
	/// bnn sets the target string, bnm reads it back and bno frees it and zeroes the field. bnp
	/// must run before the others, and none may run after bno.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe String bnm(ob* t)
	{
		IntPtr handle = new IntPtr(*((long*) t));
		GCHandle aninstance = (GCHandle) handle;
		return (String) aninstance.Target;
	}

	/// <summary>
	/// Replaces the target in place; the handle value itself stays the same.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal static unsafe ob* bnn(ob* @as, String t)
	{
		IntPtr handle = new IntPtr(*((long*) @as));
		GCHandle aninstance = (GCHandle) handle;
		aninstance.Target = t;
		return (ob*) @as;
	}

	[DebuggerStepThrough, SecurityCritical]
	internal static unsafe void bno(ob* t)
	{
		IntPtr @as = new IntPtr(*((long*) t));
		GCHandle by = (GCHandle) @as;
		by.Free();
		*((long*) t) = 0;
	}

	[SecuritySafeCritical, DebuggerStepThrough]
	internal static unsafe ob* bnp(ob* t)
	{
		IntPtr @as = (IntPtr) GCHandle.Alloc(null);
		*((long*) t) = (Int64) @as.ToPointer();
		return t;
	}

	/// <summary>
	/// Returns the GCHandle stored in axp boxed as a ValueType, or null when none is stored.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal static unsafe ValueType bnq()
	{
		if (axp != null)
		{
			IntPtr value = new IntPtr(axp);
			return (ValueType) GCHandle.FromIntPtr(value);
		}

		return null;
	}

	/// <summary>
	/// Clears axp before passing the new object to bns.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough]
	internal static unsafe void bnr(Object value)
	{
		axp = null;
		bns(value);
	}

	[SecurityCritical, DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static Boolean bnv()
	{
		return bnt() != null;
	}

	/// <summary>
	/// Reference-counted creation of the lock object: a caller finding none creates it via bnr and
	/// resets axq to 0, and every call then increments axq. bnx decrements and calls bnu at 0.
	/// Example: two bnw calls then two bnx calls move axq through 1, 2, 1, 0, and only the last
	/// triggers bnu.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough, ReliabilityContract(
		Consistency.WillNotCorruptState, Cer.Success)]
	internal static void bnw()
	{
		if (!bnv())
		{
			bnr(new Object());
			axq = 0;
		}

		axq++;
	}

	[SecurityCritical, DebuggerStepThrough, ReliabilityContract(
		Consistency.WillNotCorruptState, Cer.Success)]
	internal static void bnx()
	{
		axq--;
		if (axq == 0)
		{
			bnu();
		}
	}

	[SecurityCritical, DebuggerStepThrough, ReliabilityContract(
		Consistency.WillNotCorruptState, Cer.Success), ResourceExposure(
			ResourceScope.None)]
	internal static void bny()
	{
		Monitor.Enter(bnt());
	}

	[DebuggerStepThrough, SecurityCritical, ReliabilityContract(
		Consistency.WillNotCorruptState, Cer.Success), ResourceExposure(
			ResourceScope.None)]
	internal static void bnz()
	{
		Monitor.Exit(bnt());
	}

	/// <summary>
	/// boa and bob enter or leave the monitor only when the lock object exists and report whether
	/// they did, so callers can pair an unlock with a lock that actually happened.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough, ReliabilityContract(
		Consistency.WillNotCorruptState, Cer.Success)]
	internal static Boolean boa()
	{
		Boolean lLocked = false;
		if (bnv())
		{
			bny();
			lLocked = true;
		}

		return lLocked;
	}

	[SecurityCritical, DebuggerStepThrough, ReliabilityContract(
		Consistency.WillNotCorruptState, Cer.Success)]
	internal static Boolean bob()
	{
		Boolean lUnlocked = false;
		if (bnv())
		{
			bnz();
			lUnlocked = true;
		}

		return lUnlocked;
	}

	/// <summary>
	/// boc takes a reference and reports whether the lock object now exists; bod releases that
	/// reference.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough, ReliabilityContract(
		Consistency.WillNotCorruptState, Cer.Success)]
	internal static Boolean boc()
	{
		bnw();
		return bnv();
	}

	[SecurityCritical, DebuggerStepThrough, ReliabilityContract(
		Consistency.WillNotCorruptState, Cer.Success)]
	internal static void bod()
	{
		bnx();
	}

	/// <summary>
	/// Sets up the exit table only when boc succeeds: 256 bytes of unmanaged memory hold 32 slots
	/// of 8 bytes, the start pointer is stored encoded, and begin and end coincide because the list
	/// starts empty. Returns 1 when the table was created and 0 otherwise; each call takes another
	/// reference through boc.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough, ReliabilityContract(
		Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe Int32 _initatexit_m()
	{
		Boolean flag = true;
		Int32 num = 0;
		if (boc() == flag)
		{
			IntPtr new_ptr = Marshal.AllocHGlobal(256);
			axn = (delegate*<void>*)EncodePointer(new_ptr.ToPointer());
			axr = axn;
			axo = 32;
			num = 1;
		}
		return num;
	}

	/// <summary>
	/// Same table setup for the app-domain list, except it returns 1 even when boc fails.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough, ReliabilityContract(
		Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe Int32 _initatexit_app_domain()
	{
		Boolean flag = true;
		if (boc() == flag)
		{
			IntPtr new_ptr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(new_ptr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle bof()
	{
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Turns a method token into a callable pointer by resolving the token value against this
	/// module's handle.
	/// </summary>
	[SecurityCritical, DebuggerStepThrough, ReliabilityContract(
		Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe delegate*<void*> bog(delegate*<void*> methodToken)
	{
		IntPtr pointer = bof().ResolveMethodHandle((Int32)(IntPtr) methodToken)
			.GetFunctionPointer();
		return (delegate*<void*>) pointer.ToPointer();
	}
}

namespace ZALBETIAConxNet
{
	/// <summary>
	/// One address entry of the index; its Id fields are 1-based positions in the AcessaBancoCEPNet
	/// cache lists, with 0 meaning the entry has no such part.
	/// </summary>
	internal class EnderecoDneIdx
	{
		private UInt32 posicaoArq;
		private UInt32 idComplemento;
		private UInt32 idRua;
		private UInt32 idBairro;
		private UInt32 idMunicipio;
		private UInt32 cep;

		private String estado;

		// Posição do endereço no arquivo DNE
		internal UInt32 PosicaoArq
		{
			get { return posicaoArq; }
			set { posicaoArq = value; }
		}

		// Id do registro de complemento no arquivo código
		internal UInt32 IdComplemento
		{
			get { return idComplemento; }
			set { idComplemento = value; }
		}

		// Id do registro de rua no arquivo código
		internal UInt32 IdRua
		{
			get { return idRua; }
			set { idRua = value; }
		}

		// Id do registro de bairro no arquivo código
		internal UInt32 IdBairro
		{
			get { return idBairro; }
			set { idBairro = value; }
		}

		// Id do registro de município no arquivo código
		internal UInt32 IdMunicipio
		{
			get { return idMunicipio; }
			set { idMunicipio = value; }
		}

		// Número do CEP
		internal UInt32 CEP
		{
			get { return cep; }
			set { cep = value; }
		}

		// Estado
		internal String Estado
		{
			get { return estado; }
			set { estado = value; }
		}
	}

	public partial class AcessaBancoCEPNet : IDisposable
	{
		/// <summary>
		/// Native object behind this wrapper; EstaInicializado reads its state through a
		/// CWKInicializador cast.
		/// </summary>
		private unsafe CAcessaBancoCEP* m_pAcessaBancoCEP = null;
		/// <summary>
		/// An id n stored in an EnderecoDneIdx refers to element n-1 of the matching cache list.
		/// </summary>
		private List<String> cacheBairros;
		private List<String> cacheComplementos;
		private List<EnderecoDneIdx> cacheEnderecos;
		private List<WK.Objetos.DadosMunicipio> cacheMunicipios;
		private List<String> cacheRuas;

		private void Finaliza()
		{
			dah();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe Boolean EstaInicializado()
		{
			return Module1.bow(
					((CWKInicializador*) m_pAcessaBancoCEP));
		}

		// Limpa caches
		private void LimpaCaches()
		{
			// Each list is emptied and set to null, so the search methods need the caches filled
			// again before they are called.
			if (cacheBairros != null)
			{
				cacheBairros.Clear();
				cacheBairros = null;
			}

			if (cacheComplementos != null)
			{
				cacheComplementos.Clear();
				cacheComplementos = null;
			}

			if (cacheEnderecos != null)
			{
				cacheEnderecos.Clear();
				cacheEnderecos = null;
			}

			if (cacheMunicipios != null)
			{
				cacheMunicipios.Clear();
				cacheMunicipios = null;
			}

			if (cacheRuas != null)
			{
				cacheRuas.Clear();
				cacheRuas = null;
			}
		}

		// Retorna os municípios de uma uf
		public WK.Objetos.DadosMunicipio[] BuscaMunicipios(String uf)
		{
			// Collects distinct municipality ids for uf, compared case-insensitively, in
			// first-seen order, then maps each id n to cacheMunicipios[n-1]. Example: entries for
			// "SP" with ids 3, 1, 3 give [3, 1] and return cacheMunicipios[2] and
			// cacheMunicipios[0]; no match yields an empty array.
			List<Int32> listMunicipios = new List<Int32>();
			IEnumerator<EnderecoDneIdx> enumerator =
				cacheEnderecos.GetEnumerator();
			if (enumerator.MoveNext())
			{
				do
				{
					EnderecoDneIdx dneIdx = enumerator.Current;
					if (String.Compare(uf, dneIdx.Estado, true) == 0 &&
						!listMunicipios.Contains(
					 		(Int32) dneIdx.IdMunicipio))
					{
						listMunicipios.Add((Int32) dneIdx.IdMunicipio);
					}
				} while (enumerator.MoveNext());
			}

			WK.Objetos.DadosMunicipio[] dadosMunicipios =
				new WK.Objetos.DadosMunicipio[listMunicipios.Count];
			Int32 i = 0;
			if (0 < listMunicipios.Count)
			{
				do
				{
					dadosMunicipios[i] =
						cacheMunicipios[listMunicipios[i] - 1];
					i++;
				} while (i < listMunicipios.Count);
			}

			return dadosMunicipios;
		}

		// Retorna os endereços de um município
		public WK.Objetos.DadosEndereco[] BuscaEnderecos(String uf,
														 String municipio)
		{
			// For each municipality whose name matches ignoring case, scans every entry whose
			// IdMunicipio equals that position plus one and whose state matches uf; several
			// municipalities with the same name each add their entries.
			List<Int32> listIndice = new List<Int32>();
			Int32 i = 0;
			if (0 < cacheMunicipios.Count)
			{
				do
				{
					if (String.Compare(municipio,
							cacheMunicipios[i].Municipio, true) == 0)
					{
						Int32 k = 0;
						if (0 < cacheEnderecos.Count)
						{
							do
							{
								// An IdMunicipio of 0 wraps to uint.MaxValue after the subtraction
								// and casts to -1, so such entries never match a position.
								if ((Int32) (cacheEnderecos[k].IdMunicipio - 1) ==
									i
									&& String.Compare(uf,
										cacheEnderecos[k].Estado, true) == 0)
								{
									listIndice.Add(k);
								}

								k++;
							} while (k < cacheEnderecos.Count);
						}
					}

					i++;
				} while (i < cacheMunicipios.Count);
			}

			WK.Objetos.DadosEndereco[] dadosEnderecos =
				new WK.Objetos.DadosEndereco[listIndice.Count];
			Int32 j = 0;
			if (0 < listIndice.Count)
			{
				do
				{
					EnderecoDneIdx dneIdx1 =
						cacheEnderecos[listIndice[j]];
					WK.Objetos.DadosEndereco endereco =
						new WK.Objetos.DadosEndereco();
					// A zero id leaves the field at its default; id n reads element n-1 of the
					// cache.
					if (dneIdx1.IdBairro != 0)
					{
						endereco.Bairro =
							cacheBairros[(Int32) dneIdx1.IdBairro - 1];
					}

					if (dneIdx1.IdComplemento != 0)
					{
						endereco.Complemento =
							cacheComplementos[
								(Int32) dneIdx1.IdComplemento - 1];
					}

					if (dneIdx1.IdRua != 0)
					{
						endereco.Rua =
							cacheRuas[(Int32) dneIdx1.IdRua - 1];
					}

					endereco.CEP = dneIdx1.CEP;
					dadosEnderecos[j] = endereco;
					j++;
				} while (j < listIndice.Count);
			}

			return dadosEnderecos;
		}

		/// <summary>
		/// Both branches call dah, so disposing true or false releases the native side the same
		/// way.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(
			[MarshalAs(UnmanagedType.U1)] Boolean disposing)
		{
			if (disposing)
			{
				dah();
			}
			else
			{
				dah();
			}
		}

		/// <summary>
		/// Suppresses finalization once dah has run through Dispose(true).
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

/// <summary>
/// Each StringFrom overload reinterprets its fixed native buffer as a signed-byte string and hands
/// it to Module1.azl, so they differ only in the buffer type they accept.
/// </summary>
public class DotNetBasicTypesHelper
{
	public static unsafe String StringFromR(a.r* src)
	{
		return Module1.azl((SByte*) src);
	}

	public static unsafe String StringFromS(a.s* src)
	{
		return Module1.azl((SByte*) src);
	}

	public static unsafe String StringFromJ(a.j* src)
	{
		return Module1.azl((SByte*) src);
	}

	public static unsafe String StringFromU(a.u* src)
	{
		return Module1.azl((SByte*) src);
	}

	public static unsafe String StringFromV(a.v* src)
	{
		return Module1.azl((SByte*) src);
	}

	public static unsafe String StringFromE(a.e* src)
	{
		return Module1.azl((SByte*) src);
	}

	public static unsafe String StringFromH(a.h* src)
	{
		return Module1.azl((SByte*) src);
	}

	public static unsafe String StringFromW(a.w* src)
	{
		return Module1.azl((SByte*) src);
	}

	public static unsafe String StringFromX(a.x* src)
	{
		return Module1.azl((SByte*) src);
	}

	/// <summary>
	/// Rescales a currency value to decimais fractional digits. FromOACurrency divides the raw
	/// 64-bit value by 10,000; above 4 digits the result is divided by 10 once per missing digit.
	/// Example: raw 1234567 gives 123.4567, separator at 3, raw length 7, casasLidas 4; with
	/// decimais 6 it divides twice and returns 1.234567.
	/// </summary>
	public static unsafe Decimal ToDecimal(tagCY* src, Int32 decimais)
	{
		Decimal valor = Decimal.FromOACurrency(*((long*) src));
		Decimal resultado = valor;
		if (decimais <= 4)
			return valor;
		// The position of the '.' separator is read in the invariant culture; a value without
		// fractional digits uses its full length as the separator position.
		Int32 posicaoSeparador = resultado.ToString(CultureInfo.InvariantCulture).LastIndexOf('.');
		if (posicaoSeparador == -1)
			posicaoSeparador = resultado.ToString(CultureInfo.InvariantCulture).Length;

		Int64 bruto = *((long*) src);
		// The digit count of the raw integer minus the separator position gives the divisor count used
		// in the loop; the loop runs only when it is below decimais.
		Int32 casasLidas = bruto.ToString().Length - posicaoSeparador;

		if (casasLidas < decimais)
		{
			Int32 i = decimais - casasLidas;
			do
			{
				resultado = resultado / 10;
				--i;
			} while (i > 0);
		}

		return resultado;
	}

	public static unsafe Decimal ToDecimal(tagCY* src)
	{
		return Decimal.FromOACurrency(*((long*) src));
	}

	/// <summary>
	/// Builds the string from the buffer pointer returned by bqd and the length returned by bqe,
	/// passed together to axy.
	/// </summary>
	public static unsafe String StringFromCString(ATL.NativeStringHandle* src)
	{
		return Module1.axy(Module1.bqd(((ATL.aw*) src)),
			(UInt64) Module1.bqe(((ATL.aw*) src)));
	}

	public static unsafe String StringFromCt(a.ct* src)
	{
		return Module1.azl((SByte*) src);
	}

	public static unsafe String StringFromBq(a.bq* src)
	{
		return Module1.azl((SByte*) src);
	}

	public static unsafe String StringFromCu(a.cu* src)
	{
		return Module1.azl((SByte*) src);
	}

	public static unsafe String StringFromBx(a.bx* src)
	{
		return Module1.azl((SByte*) src);
	}

	public static unsafe String StringFromBu(a.bu* src)
	{
		return Module1.azl((SByte*) src);
	}
}

/// <summary>
/// Converts packed native date and time records into the WK date types.
/// </summary>
public class CSharpCPPHelper
{
	/// <summary>
	/// Reads the first 4 bytes as a signed int and reinterprets them as unsigned for ParaDateTime,
	/// so the bit pattern passes unchanged.
	/// </summary>
	public static unsafe DateTime ToDateTime(REG_WKDMA* src)
	{
		return WK.Conversao.ParaDateTime((UInt32) (*((int*) src)));
	}

	public static unsafe DateTime ToDateTimeFromDword(UInt32* src)
	{
		return WK.Conversao.ParaDateTime((UInt32) (*((int*) src)));
	}

	public static UInt32 ToUintFromDateTime(DateTime src)
	{
		return WK.Conversao.ParaUint(src);
	}

	/// <summary>
	/// Year comes from bpq and month from bpp; MesAno takes the month first.
	/// </summary>
	public static unsafe WK.MesAno ToMesAno(REG_WKMA* src)
	{
		WK.MesAno mesAno;
		UInt16 year = Module1.bpq(src);
		UInt16 month = Module1.bpp(src);
		mesAno = new WK.MesAno(month, (UInt16) year);
		return mesAno;
	}

	/// <summary>
	/// Decodes the full date first and builds MesAno from the resulting DateTime.
	/// </summary>
	public static unsafe WK.MesAno ToMesAno(REG_WKDMA* src)
	{
		WK.MesAno mesAno;
		DateTime dateTime =
			WK.Conversao.ParaDateTime((UInt32) (*((int*) src)));
		mesAno = new WK.MesAno(dateTime);
		return mesAno;
	}

	public static unsafe WK.MesAno ToMesAnoFromDword(UInt32* src)
	{
		WK.MesAno mesAno;
		DateTime dateTime =
			WK.Conversao.ParaDateTime((UInt32) (*((int*) src)));
		mesAno = new WK.MesAno(dateTime);
		return mesAno;
	}

	public static unsafe WK.MesAno ToMesAno(ushort* mes, ushort* ano)
	{
		WK.MesAno mesAno = new WK.MesAno(*mes, *ano);
		return mesAno;
	}

	/// <summary>
	/// Passes the three parts read by bpj, bpk and bpl to Hora in that order.
	/// </summary>
	public static unsafe WK.Hora ToHora(REG_WKHMS* src)
	{
		WK.Hora hora = new WK.Hora(Module1.bpj(src),
			Module1.bpk(src), Module1.bpl(src));
		return hora;
	}

	/// <summary>
	/// Same conversion as ToDateTimeFromDword; the Copy variants read the value the same way.
	/// </summary>
	public static unsafe DateTime ToDateTimeFromDwordCopy(UInt32* src)
	{
		return WK.Conversao.ParaDateTime((uint) *((int*) src));
	}

	public static unsafe WK.MesAno ToMesAnoFromDwordCopy(UInt32* src)
	{
		WK.MesAno mesAno;
		DateTime dateTime =
			WK.Conversao.ParaDateTime((uint) *((int*) src));
		mesAno = new WK.MesAno(dateTime);
		return mesAno;
	}
}
