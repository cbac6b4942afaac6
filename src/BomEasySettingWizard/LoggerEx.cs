/*
 * Extends the NLog logger to trace WinForms user actions and to pair log output with message
 * boxes. AttachLogging walks a control collection and subscribes handlers that write an Info line
 * for clicks, check changes, tab switches, link clicks, tree-node checks and combo selections. The
 * dialog helpers log first, then show a MessageBox whose icon and, when none is given, caption
 * come from the two level maps, so the log line exists even if the dialog is never answered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using System.Windows.Forms;

namespace BomEasySettingWizard
{
  class LoggerEx : NLog.Logger
  {
    // ロガーの出力レベルに対応した表示アイコンのマップ 
    private readonly Dictionary<LogLevel, MessageBoxIcon> LEVEL2ICON = new Dictionary<LogLevel, MessageBoxIcon>
    {
          {LogLevel.Off,MessageBoxIcon.None},
          {LogLevel.Fatal,MessageBoxIcon.Stop},
          {LogLevel.Error,MessageBoxIcon.Error},
          {LogLevel.Warn,MessageBoxIcon.Warning},
          {LogLevel.Info,MessageBoxIcon.Information},
          {LogLevel.Debug,MessageBoxIcon.Information},
          {LogLevel.Trace,MessageBoxIcon.Information},
    };

    /// <summary>
    /// Japanese level labels used as the default message box caption; the Off level maps to an
    /// empty caption.
    /// </summary>
    private readonly Dictionary<LogLevel, String> LEVEL2JPLEVEL = new Dictionary<LogLevel, String>
    {
          {LogLevel.Off,""},
          {LogLevel.Fatal,"致命的"},
          {LogLevel.Error,"エラー"},
          {LogLevel.Warn,"警告"},
          {LogLevel.Info,"情報"},
          {LogLevel.Debug,"デバッグ"},
          {LogLevel.Trace,"トレース"},
    };

    public LoggerEx()
      : base()
    {

    }
    #region 操作系イベントのトレース出力
    /// <summary>
    /// Each call adds handlers again, so attaching the same controls twice writes every event
    /// twice.
    /// </summary>
    public void AttachLogging(Control.ControlCollection controls)
    {
      foreach (Control control in controls.Cast<Control>())
      {
        if (control is Button)
        {
          (control as Button).Click += LogButtonClick;
        }
        else if (control is CheckBox)
        {
          (control as CheckBox).CheckedChanged += LogCheckBoxCheckedChanged;
        }
        else if (control is RadioButton)
        {
          (control as RadioButton).CheckedChanged += LogRadioCheckedChanged;
        }
        else if (control is TabControl)
        {
          (control as TabControl).Selected += LogTabControlSelected;
        }
        else if (control is LinkLabel)
        {
          // LinkLabel derives from Label, not from Button, so it needs its own branch to get a
          // click handler.
          var linkLabel = control as LinkLabel;
          AttacheLinkLabelLogging(linkLabel);
        }
        else if (control is TreeView)
        {
          (control as TreeView).AfterCheck += LogTreeViewCheckBoxAfterCheck;
        }
        else if (control is ComboBox)
        {
          (control as ComboBox).SelectedIndexChanged += ComboBoxSelectedIndexChanged;
        }
        else
        {
          // Recursion happens only for controls not matched above, such as panels or group boxes;
          // because TabControl is matched, the pages inside it and their controls are not reached
          // by this walk.
          AttachLogging(control.Controls);
        }
      }
    }

    public void AttacheLinkLabelLogging(LinkLabel linkLabel)
    {
      linkLabel.LinkClicked += LogLinkLabelLinkClicked;
    }

    public void LogButtonClick(Object sender, EventArgs eventArgs)
    {
      var button = (sender as Button);
      Info("Button clicked Text:{0}, Name:{1}", button.Text, button.Name);
    }

    public void LogRadioCheckedChanged(Object sender, EventArgs eventArgs)
    {
      var radio = (sender as RadioButton);
      // Changing a radio group raises CheckedChanged on both the old and new button; logging only
      // the checked one gives one line per selection.
      if (radio.Checked)
      {
        Info("RadioButton Checked Changed Text:{0}, Name:{1}", radio.Text, radio.Name);
      }
    }

    public void LogCheckBoxCheckedChanged(Object sender, EventArgs eventArgs)
    {
      var check = (sender as CheckBox);
      if (check.Checked)
      {
        Info("CheckBox ON  Text:{0}, Name:{1}", check.Text, check.Name);
      }
      else
      {
        Info("CheckBox OFF Text:{0}, Name:{1}", check.Text, check.Name);
      }
    }

    public void LogTabControlSelected(object sender, TabControlEventArgs e)
    {
      // e.TabPage is formatted through its ToString, and Action tells whether the tab was selected
      // or deselected.
      Info("TabPage:{0}, TabIndex{1}, Action:{2}", e.TabPage, e.TabPageIndex, e.Action);
    }

    public void LogLinkLabelLinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
    {
      var label = (sender as LinkLabel);
      Info("LinkLabel Clicked Text:{0}, Name:{1}", label.Text, label.Name);
    }

    public void LogTreeViewCheckBoxAfterCheck(object sender, TreeViewEventArgs e)
    {
      Info("TreeView Node Click Text:{0}, Checkd:{1}", e.Node.Text, e.Node.Checked);
    }

    public void ComboBoxSelectedIndexChanged(Object sender, EventArgs e)
    {
      var combo = (sender as ComboBox);
      // Logs combo.Text, the displayed text after the change, rather than the index.
      Info("ComboBox Name:{0}, Selected Name:{1}", combo.Name, combo.Text);
    }

    #endregion

    #region ログ系ダイアログ

    /// <summary>
    /// The exception goes to the log with its stack details, but the dialog shows only message plus
    /// ex.Message on the next line.
    /// </summary>
    public void LoggingExceptionMessageBox(LogLevel level, String message, String title, Exception ex, bool showMessageBox)
    {
      // ログにエラー出力
      Log(level, ex, message);
      if (showMessageBox)
      {
        MessageBox.Show(message + Environment.NewLine + ex.Message, title, MessageBoxButtons.OK, LEVEL2ICON[level]);
      }
    }

    public void LoggingExceptionMessageBox(String message, Exception ex, bool showMessageBox)
    {
        // Uses the Error level with its Japanese label as caption, so the box shows the Error
        // icon.
        LoggingExceptionMessageBox(LogLevel.Error,message, LEVEL2JPLEVEL[LogLevel.Error],ex,showMessageBox);
    }

    public void LoggingException(String message, Exception ex )
    {
        // Passes false, so nothing is shown and only the log entry is written.
        LoggingExceptionMessageBox(message, ex, false);
    }

    public DialogResult LoggingMessageBox(LogLevel level, String text, String caption, MessageBoxButtons buttons,MessageBoxIcon icon)
    {
        Log(level, text);
        // The user's button choice is returned so callers can branch on it, e.g. on a Yes/No
        // prompt.
        return MessageBox.Show(text,caption,buttons,icon);
    }

    /// <summary>
    /// Validation messages are logged at Warn and shown with the Warning icon from LEVEL2ICON.
    /// </summary>
    private readonly LogLevel ValidateLogLevel = LogLevel.Warn;

    public DialogResult ValidateLoggingMessageBox(String text, String caption)
    {
        // ログに警告レベルで出力
        return LoggingMessageBox(ValidateLogLevel,text,caption,MessageBoxButtons.OK,LEVEL2ICON[ValidateLogLevel]);
    }

    public DialogResult ValidateLoggingMessageBox(string text)
    {
        // ログに警告レベルで出力
        return LoggingMessageBox(ValidateLogLevel, text, LEVEL2JPLEVEL[ValidateLogLevel], MessageBoxButtons.OK, LEVEL2ICON[ValidateLogLevel]);
    }

    public void ValidateLoggingMessage(string text)
    {
      // ログに警告レベルで出力
      Log(ValidateLogLevel, text);
    }
    #endregion
  }
}
