/*
 * Ends this thread's message loop through ExitThread as soon as the form passed to the constructor
 * raises its Closed event.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// 指定したフォームが閉じられたときにスレッドのメッセージループを終了するアプリケーションコンテキスト。
/// </summary>
class MyApplicationContext : ApplicationContext
{
    private Form AlternativeMainForm;

    public MyApplicationContext(Form form)
    {
        this.AlternativeMainForm = form;
        this.AlternativeMainForm.Closed += new EventHandler(AlternativeMainForm_Closed);
    }

    private void AlternativeMainForm_Closed(object sender, EventArgs e)
    {
        this.ExitThread();
    }
}
