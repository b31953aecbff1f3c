/*
 * Shows a standard message box centered over its owner window. It installs a CBT hook on the
 * current thread just before MessageBox.Show. When the box is activated, the hook moves it to the
 * middle of the owner's rectangle and removes itself, so it acts on one activation only.
 */
using System;
using System.Windows.Forms;

public class MsgBox
{
	public static DialogResult Show(IWin32Window owner, string messageBoxText, string caption, MessageBoxButtons button, MessageBoxIcon icon)
	{
		var msgbox = new MsgBox(owner);
		return msgbox.Show(messageBoxText, caption, button, icon);
	}
	private IntPtr m_hHook = IntPtr.Zero;
	private IWin32Window m_ownerWindow;
	private MsgBox(IWin32Window window)
	{
		this.m_ownerWindow = window;
	}

	private DialogResult Show(string messageBoxText, string caption, MessageBoxButtons button, MessageBoxIcon icon)
	{
		// メッセージボックスに対するフックプロシージャを登録する
		IntPtr hModule = WinAPI.GetWindowLong(this.m_ownerWindow.Handle, WinAPI.GWL_HINSTANCE);
		IntPtr threadId = WinAPI.GetCurrentThreadId();
		// ネイティブ側だけが参照するデリゲートが表示中に回収されないよう、表示後まで保持する
		var hookProc = new WinAPI.HOOKPROC(this.HookProc);
		// The hook is limited to the current thread, which is the thread that creates the message
		// box window.
		this.m_hHook = WinAPI.SetWindowsHookEx(WinAPI.WH_CBT, hookProc, hModule, threadId);
		var result = MessageBox.Show(this.m_ownerWindow, messageBoxText, caption, button, icon);
		GC.KeepAlive(hookProc);
		return result;
	}

	// フックプロシージャ
	private IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam)
	{
		// フックIDがHCBT_ACTIVATEのとき
		if (nCode == WinAPI.HCBT_ACTIVATE)
		{
			WinAPI.RECT rectOwner = new WinAPI.RECT(0, 0, 0, 0);
			WinAPI.RECT rectMsgbox = new WinAPI.RECT(0, 0, 0, 0);

			// オーナーと メッセージボックス のRECT構造体を取得する
			WinAPI.GetWindowRect(this.m_ownerWindow.Handle, out rectOwner);
			// For HCBT_ACTIVATE, wParam is the handle of the window being activated, here the
			// message box.
			WinAPI.GetWindowRect(wParam, out rectMsgbox);

			// メッセージボックスの位置を計算する 
			int l = rectOwner.Left + (rectOwner.Right - rectOwner.Left) / 2
										 - (rectMsgbox.Right - rectMsgbox.Left) / 2;
			// Centering works the same on both axes. For example, an owner spanning 0 to 800 px
			// and a 300 px wide box give l = 0 + 400 − 150 = 250.
			int t = rectOwner.Top + (rectOwner.Bottom - rectOwner.Top) / 2
										- (rectMsgbox.Bottom - rectMsgbox.Top) / 2;

			// メッセージボックスを移動する 
			WinAPI.SetWindowPos(wParam, 0, l, t, 0, 0,
				  WinAPI.SWP_NOSIZE | WinAPI.SWP_NOZORDER | WinAPI.SWP_NOACTIVATE);

			// 次のフックプロシージャにメッセージを渡し、戻り値を返す
			IntPtr rc = WinAPI.CallNextHookEx(this.m_hHook, nCode, wParam, lParam);

			// フックプロシージャが呼ばれることはもうないのでフックを解除する 
			WinAPI.UnhookWindowsHookEx(this.m_hHook);
			this.m_hHook = IntPtr.Zero;
			return rc;
		}
		else
		{
			// 次のフックプロシージャにメッセージを渡し、戻り値を返す 
			return WinAPI.CallNextHookEx(this.m_hHook, nCode, wParam, lParam);
		}
	}
}
