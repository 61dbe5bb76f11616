/*
 * A dictionary window with two tabs: a read-only grid bound to the local word list, and an
 * embedded web browser showing an online dictionary. Rows come from the dictionary service through
 * dictionaryBindingSource, which every search, reload and add rebinds. Updates taken from text
 * selected in the browser go to the service first, and reach the grid cells only when the service
 * reports success. A shared SpeechSynthesizer recites the selected row or the selected browser
 * text, and its SpeakCompleted event turns the play controls back on. Handlers that react to text
 * or selection changes mostly act only when their control has focus, so the programmatic changes
 * made during load do not navigate, search or overwrite the saved voice.
 */
using System;
using System.Windows.Forms;
using QuadeTia.Vocab.Domain.BOs.Entities;
using QuadeTia.Vocab.Domain.BOs.DTOs;
using QuadeTia.Vocab.Domain.Services;
using QuadeTia.Vocab.UI.Properties;
using CommonServiceLocator = QuadeTia.Vocab.Tiers_Hub.CommonServiceLocator;
using System.Collections.Generic;
using System.Linq;
using QuadeTia.Vocab.UI.UILogic;
using QuadeTia.Vocab.Framework_Extensions;
using QuadeTia.Vocab.UI.MDIFramework;
using System.Speech.Synthesis;


namespace QuadeTia.Vocab.UI.Views
{
	/// <summary>
	/// Child form whose handlers all share one selected grid row, read and written through the
	/// Selected* properties, which address cells by column Name.
	/// </summary>
	public class SearchWindow : ChildBaseForm
	{				
		/// <summary>
		/// Comes from the service locator in the constructor and is disposed in Dispose through an
		/// IDisposable cast.
		/// </summary>
		private readonly IWordDictionaryService _myDictionaryService;
		
		/// <summary>
		/// One synthesizer serves the recite button, the recite menu item and the
		/// play-selected-text button, so only its SpeakCompleted event re-enables them.
		/// </summary>
		private readonly SpeechSynthesizer _speaker = new SpeechSynthesizer();
		
		public SearchWindow()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so the designer-built controls already exist when
			// later code uses the service.
			_myDictionaryService = CommonServiceLocator.GetDictionaryService();
			// The status bar label is overwritten on every status change of the browser.
			webBrowser1.StatusTextChanged += (sender, e) =>
				{
					lblWebBrowserStatus.Text = webBrowser1.StatusText;
				};

			_speaker.Volume = 100;
			// The rate is taken from the saved UI state once, at construction, so a change to that
			// setting takes effect only in a new window.
			_speaker.Rate = MemorizerUIStates.Default.voiceSpeed;
			// Raised when an async speak ends, whether it finishes or is cancelled through
			// SpeakAsyncCancelAll, so the Stop button is the only other path back to this state.
			_speaker.SpeakCompleted +=
				(sender, e) =>
					{
						toolStripButtonStop.Enabled = false;
						toolStripButtonPlayWords.Enabled = true;
						reciteToolStripMenuItem.Enabled = true;
					};
		}

		/// <summary>
		/// Never use string literals for header text here, if they get changed everything has to be change manually. This way we can simply change header text and all ways receive correct cellValue
		/// </summary>
		private string SelectedWord
		{
			// Returns null with no selected row and an empty string if the cell lookup throws;
			// callers that test only for null treat the empty string as a word.
			get
			{
				return retrieveGridViewSelectedValue("wordDataGridViewTextBoxColumn");
			}
		}
		/// <summary>
		/// The setter writes only the grid cell; persisting the value is left to the caller.
		/// </summary>
		private string SelectedPartsOfSpeech
		{
			get
			{
				return retrieveGridViewSelectedValue("partsOfSpeechDataGridViewTextBoxColumn");
			}
			set
			{
				setGridViewSelectedValue("partsOfSpeechDataGridViewTextBoxColumn", value);
			}

		}
		private string SelectedWordMeaning
		{
			get
			{
				return retrieveGridViewSelectedValue("explanationDataGridViewTextBoxColumn");
			}
			set
			{
				setGridViewSelectedValue("explanationDataGridViewTextBoxColumn", value);
			}

		}
		private string SelectedExampleSentence
		{
			get
			{
				return retrieveGridViewSelectedValue("exampleSentenceDataGridViewTextBoxColumn");
			}
			set
			{
				setGridViewSelectedValue("exampleSentenceDataGridViewTextBoxColumn", value);
			}
		}

		/// <summary>
		/// value.ToString() gives "True" or "False", which setGridViewSelectedValue converts back
		/// to the cell's ValueType.
		/// </summary>
		private bool SelectedIsLearned { set
		{
			setGridViewSelectedValue("isLearnedDataGridViewCheckBoxColumn", value.ToString());
		} }
		
		private bool SelectedIsFavourite { set
		{
			setGridViewSelectedValue("isFavouriteDataGridViewCheckBoxColumn", value.ToString());
		} }
		
		private bool SelectedIsIgnored { set
		{
			setGridViewSelectedValue("isIgnoredDataGridViewCheckBoxColumn", value.ToString());
		} }

		#region Dictionary

		/// <summary>
		/// Order matters: the source items exist before the saved source is selected, and voices
		/// are loaded before a voice is chosen and handed to the synthesizer.
		/// </summary>
		private void Search_Load(object sender, EventArgs e)
		{
			if (cmbDicSource.ComboBox != null)
			{
				cmbDicSource.ComboBox.Items.Add("Dictionary.com");
				cmbDicSource.ComboBox.Items.Add("Thefreedictionary.com");
				// An empty setting picks index 0; otherwise assigning Text selects the matching
				// item, which raises cmbDicSource_SelectedIndexChanged while the combo is
				// unfocused, so it saves but does not navigate.
				if (Settings.Default.dictionaryOnlineSource == string.Empty)
					cmbDicSource.ComboBox.SelectedIndex = 0;
				else
					cmbDicSource.ComboBox.Text = Settings.Default.dictionaryOnlineSource;
			}
			if (toolStripComboBoxVoices.ComboBox != null)
			{
				// Binding the voice names raises SelectedIndexChanged, but the combo is not
				// focused during load, so the saved voice name is not overwritten.
				toolStripComboBoxVoices.ComboBox.DataSource = Helpers.GetVoiceNames(_speaker);
				// With no installed voice both recite controls stay disabled; SpeakCompleted never
				// fires to turn them back on.
				if (toolStripComboBoxVoices.ComboBox.Items.Count == 0)
				{
					toolStripButtonPlayWords.Enabled = false;
					reciteToolStripMenuItem.Enabled = false;
					MessageBox.Show("You do not have any voice installed in your PC, so you wont be able to get the Word Recitation feature.");
				}

				// A saved voice that is no longer installed is not in the list, so the first voice is
				// selected before SelectVoice is called.
				if (toolStripComboBoxVoices.Items.Count > 0)
				{
					try
					{
						if (!string.IsNullOrEmpty(MemorizerUIStates.Default.voiceName))
							toolStripComboBoxVoices.SelectedIndex = Math.Max(0, toolStripComboBoxVoices.FindStringExact(MemorizerUIStates.Default.voiceName));
						else
							toolStripComboBoxVoices.SelectedIndex = 0;
					}
					catch
					{
						toolStripComboBoxVoices.SelectedIndex = 0;
					}
					// Runs only when at least one voice exists, so SelectedItem is set by the
					// lines above.
					_speaker.SelectVoice(toolStripComboBoxVoices.ComboBox.SelectedItem.ToString());
				}
			}
			// Initial binding; the same call is used by btnLoadAll_Click and by getFilteredRows
			// when the keyword is blank.
			dictionaryBindingSource.DataSource = _myDictionaryService.ListDictionaryWords(true);
		}


		#endregion

		/// <summary>
		/// Resets progress to 0 once navigation completes, after ProgressChanged may have left a
		/// partial value.
		/// </summary>
		private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			lblDictionaryCom.Text = webBrowser1.DocumentTitle;
			txtWebBrowserAddress.Text = webBrowser1.Url.ToString();
			SetProgressValue(0);
		}

		/// <summary>
		/// Always searches the first dictionary source, whatever cmbDicSource shows;
		/// btnSearchInDictionaryCom_Click is the handler that follows the combo.
		/// </summary>
		private void txtSearchDictionaryCom_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				webBrowser1.Navigate(string.Format("http://dictionary.reference.com/browse/{0}", txtSearchDictionaryCom.Text));
		}

		private void btnSearchDictionaryCom_Click(object sender, EventArgs e)
		{
			webBrowser1.Navigate(string.Format("http://dictionary.reference.com/browse/{0}", txtSearchDictionaryCom.Text));
		}

		/// <summary>
		/// Turns browser progress into a percentage, e.g. 512 of 1024 gives 50.
		/// </summary>
		private void webBrowser1_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
		{
			try
			{
				// CurrentProgress and MaximumProgress are long, so a MaximumProgress of 0 throws
				// DivideByZeroException here and the empty catch drops that update.
				var progress = (int)(e.CurrentProgress * 100 / e.MaximumProgress);
				SetProgressValue(progress);
			}
			catch
			{

			}
		}

		private void btnGoDictionaryHome_Click(object sender, EventArgs e)
		{
			webBrowser1.Navigate("http://dictionary.reference.com/");
		}

		/// <summary>
		/// Clearing the text raises TextChanged, but the focus test there is only met if the
		/// keyword box still has focus, so the rebind below is what reloads the list.
		/// </summary>
		private void btnLoadAll_Click(object sender, EventArgs e)
		{
			txtKeyWord.Text = string.Empty;
			dictionaryBindingSource.DataSource = _myDictionaryService.ListDictionaryWords(true);
		}

		private void txtKeyWord_TextChanged(object sender, EventArgs e)
		{
			// Only user typing filters; programmatic Text changes from btnLoadAll_Click and
			// bindingNavigatorAddNewItem_Click rebind on their own.
			if (txtKeyWord.Focused)
				dictionaryBindingSource.DataSource = getFilteredRows();
		}

		/// <summary>
		/// A blank or whitespace keyword, such as "  ", returns the full list; any other text, such
		/// as "ab", goes to SearchDictionaryForWord.
		/// </summary>
		private IEnumerable<DictionaryWord> getFilteredRows()
		{
			if (!string.IsNullOrWhiteSpace(txtKeyWord.Text))
				return _myDictionaryService.SearchDictionaryForWord(txtKeyWord.Text);

			return _myDictionaryService.ListDictionaryWords(true);
		}

		/// <summary>
		/// Copies the selected word into the online search box, navigates with the source chosen in
		/// cmbDicSource (index 0 for the first source, any other for the second) and shows the
		/// browser tab; exceptions are swallowed.
		/// </summary>
		private void btnSearchInDictionaryCom_Click(object sender, EventArgs e)
		{
			try
			{
				if (dictionaryDataGridView.SelectedRows.Count == 0)
					return;

				txtSearchDictionaryCom.Text = SelectedWord;
				if (cmbDicSource.ComboBox != null)
					webBrowser1.Navigate(cmbDicSource.ComboBox.SelectedIndex == 0
											 ? string.Format("http://dictionary.reference.com/browse/{0}",
															 txtSearchDictionaryCom.Text)
											 : string.Format("http://www.thefreedictionary.com/{0}",
															 txtSearchDictionaryCom.Text));
				// Changing tabs in code leaves tabControl1 unfocused, so
				// tabControl1_SelectedIndexChanged does not send the browser to the home page and
				// replace this search.
				tabControl1.SelectedTab = tabControl1.TabPages["tabPageDictionaryCom"];

			}
			catch
			{
			}
		}

		#region speak
		/// <summary>
		/// Disables both recite controls and enables Stop before speaking; SpeakCompleted reverses
		/// this when the speech ends or is cancelled.
		/// </summary>
		private void toolStripButtonPlayWords_Click(object sender, EventArgs e)
		{
			if (toolStripComboBoxVoices.ComboBox != null) _speaker.SelectVoice(toolStripComboBoxVoices.ComboBox.SelectedItem.ToString());
			toolStripButtonPlayWords.Enabled = false;
			reciteToolStripMenuItem.Enabled = false;
			toolStripButtonStop.Enabled = true;
			
			// A non-empty list speaks SSML built from the selected row's four text cells; an empty
			// list speaks an apology that includes the Windows user name.
			if(dictionaryBindingSource.Count >0)
				_speaker.SpeakSsmlAsync(CommonUtils.GenerateSsml(SelectedWord, SelectedPartsOfSpeech, SelectedWordMeaning, SelectedExampleSentence, 0));
			else
				_speaker.SpeakAsync(string.Format("Sorry {0} !, you do not have any words to play in your dictionary.", Environment.UserName));
		}

		/// <summary>
		/// Speaks the text selected in the browser; unlike toolStripButtonPlayWords_Click it leaves
		/// the recite menu item enabled.
		/// </summary>
		private void btnPlaySelected_Click(object sender, EventArgs e)
		{
			try
			{
				if (toolStripComboBoxVoices.ComboBox != null) _speaker.SelectVoice(toolStripComboBoxVoices.ComboBox.SelectedItem.ToString());
				toolStripButtonPlayWords.Enabled = false;
				toolStripButtonStop.Enabled = true;
				_speaker.SpeakSsmlAsync(CommonUtils.SentenceToSSML(CommonUtils.GetSelectedTextInBrowser(webBrowser1)));
			}
			catch (Exception ex)
			{
				// Nothing new is spoken, so unless earlier speech goes on no SpeakCompleted turns the
				// buttons back; play stays off without a voice, as Search_Load left it.
				if (_speaker.State != SynthesizerState.Speaking)
				{
					toolStripButtonPlayWords.Enabled = toolStripComboBoxVoices.Items.Count > 0;
					toolStripButtonStop.Enabled = false;
				}
				MessageBox.Show(ex.Message, "Error reciting selected sentence from Dictionary.com");
			}
		}

		/// <summary>
		/// Cancelling causes SpeakCompleted, which resets the buttons; when nothing is speaking the
		/// click does nothing.
		/// </summary>
		private void toolStripButtonStop_Click(object sender, EventArgs e)
		{
			if (_speaker.State == SynthesizerState.Speaking)
				_speaker.SpeakAsyncCancelAll();
		}
		#endregion

		#region Text Selection Update Tools

		/// <summary>
		/// Parses a part of speech from the browser selection, loads the entity for the selected
		/// word, sets the field, saves it through the service, and only on success mirrors it into
		/// the grid.
		/// </summary>
		private void btnUpdateSelectedForPofS_Click(object sender, EventArgs e)
		{
			try
			{
				var pOfS = CommonUtils.RetrievePartsOfSpeechFromText(CommonUtils.GetSelectedTextInBrowser(webBrowser1));
				// If GetDictionaryWord returns null, the next line throws and the catch shows the
				// message.
				var word = _myDictionaryService.GetDictionaryWord(SelectedWord);
				word.PartsOfSpeech = pOfS;
				var info = _myDictionaryService.UpdateWord(word);
				// The grid cell is set only after the database update succeeded, so a failed or
				// throwing update leaves the grid as the database has it.
				if (!info.Success)
					MessageBox.Show("Error updating local database from the selected part of Dictionary.com. " + info.Message);
				else
					SelectedPartsOfSpeech = pOfS;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error updating local database from the selected part of Dictionary.com");
			}
		}

		/// <summary>
		/// Same flow as the part-of-speech update, with the selection passed through ToUpperWord
		/// and stored as the explanation.
		/// </summary>
		private void btnUpdateSelectedForExplanation_Click(object sender, EventArgs e)
		{
			try
			{
				var descrp = CommonUtils.GetSelectedTextInBrowser(webBrowser1).ToUpperWord();
				var word = _myDictionaryService.GetDictionaryWord(SelectedWord);
				word.Explanation = descrp;
				var info = _myDictionaryService.UpdateWord(word);
				if (!info.Success)
					MessageBox.Show("Error updating local database from the selected part of Dictionary.com. " + info.Message);
				else
					SelectedWordMeaning = descrp;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error updating local database from the selected part of Dictionary.com");
			}
		}

		/// <summary>
		/// With no loaded document, nothing happens and no message is shown.
		/// </summary>
		private void btnUpdateSelectedForExample_Click(object sender, EventArgs e)
		{
			try
			{
				if (webBrowser1.Document != null)
				{
					var eSent = CommonUtils.GetSelectedTextInBrowser(webBrowser1).ToUpperWord();
					// Whatever ToUpperWord returns gets a trailing period unless it already ends
					// in one; text ending in "!" still gets "." appended.
					if (!eSent.EndsWith("."))
						eSent = eSent + ".";
					var word = _myDictionaryService.GetDictionaryWord(SelectedWord);
					word.ExampleSentence = eSent;
					var info = _myDictionaryService.UpdateWord(word);

					if (!info.Success)
						MessageBox.Show("Error updating local database from the selected part of Dictionary.com. " + info.Message);
					else
						SelectedExampleSentence = eSent;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error updating local database from the selected part of Dictionary.com");
			}
		}

		#endregion

		private void webBrowserRefresh_Click(object sender, EventArgs e)
		{
			webBrowser1.Refresh();
		}

		private void toolStripButtonBrowserBack_Click(object sender, EventArgs e)
		{
			webBrowser1.GoBack();
		}

		private void toolStripButtonBrowserNext_Click(object sender, EventArgs e)
		{
			webBrowser1.GoForward();
		}

		private void toolStripButtonBrowserStop_Click(object sender, EventArgs e)
		{
			webBrowser1.Stop();
		}

		private void txtWebBrowserAddress_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				webBrowser1.Navigate(txtWebBrowserAddress.Text);
		}

		private void toolStripButtonGoURL_Click(object sender, EventArgs e)
		{
			webBrowser1.Navigate(txtWebBrowserAddress.Text);
		}

		/// <summary>
		/// Saves the combo text on every change, including the one made during load; it navigates
		/// only when the user changed the combo.
		/// </summary>
		private void cmbDicSource_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cmbDicSource.ComboBox != null) Settings.Default.dictionaryOnlineSource = cmbDicSource.ComboBox.Text;
			Settings.Default.Save();
			if (cmbDicSource.ComboBox != null && cmbDicSource.ComboBox.Focused)
				webBrowser1.Navigate(cmbDicSource.ComboBox.SelectedIndex == 0
										 ? string.Format("http://dictionary.reference.com/browse/{0}",
														 txtSearchDictionaryCom.Text)
										 : string.Format("http://www.thefreedictionary.com/{0}", txtSearchDictionaryCom.Text));
		}

		/// <summary>
		/// Any data error raised by the grid shows a message and exits the whole application.
		/// </summary>
		private void dictionaryDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			MessageBox.Show("An unexpected error occured, the programm will close now. Please start the program again.");
			Application.Exit();
		}


		/// <summary>
		/// Unlike txtKeyWord_TextChanged it ignores focus; a blank keyword leaves the current
		/// binding unchanged instead of reloading all words.
		/// </summary>
		private void btnFullTextSearch_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(txtKeyWord.Text))
				return;
			dictionaryBindingSource.DataSource = _myDictionaryService.SearchDictionaryForWord(txtKeyWord.Text);
		}

		/// <summary>
		/// Saves the name only on user selection; the synthesizer gets the voice on the next play
		/// through SelectVoice.
		/// </summary>
		private void toolStripComboBoxVoices_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (toolStripComboBoxVoices.ComboBox != null && toolStripComboBoxVoices.ComboBox.Focused)
			{
				MemorizerUIStates.Default.voiceName = toolStripComboBoxVoices.ComboBox.Text;
				MemorizerUIStates.Default.Save();
			}
		}

		/// <summary>
		/// Deletes the selected word through the service after an optional confirmation, then
		/// removes the row; both menu and toolbar delete come here.
		/// </summary>
		private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (dictionaryDataGridView.SelectedRows.Count > 0)
				{
					var word = SelectedWord;
					// Covers both the null from no selection and the empty string from a failed
					// cell read.
					if (string.IsNullOrWhiteSpace(word))
					{

						MessageBox.Show("There is no word to delete");
						return;
					}

					if (UserChoices.Default.warnWordDeletion)
					{
						// Only DialogResult.No cancels; any other result of the warning dialog
						// goes on to delete.
						using (var warnBeforeDelete = new Dialogs.WarnAboutDeletion())
							if (warnBeforeDelete.ShowDialog() == DialogResult.No)
								return;
					}

					var info = _myDictionaryService.DeleteWord(word);
					if (info.Success)
					{
						// The row is removed from the grid only after the service reports success.
						// It goes through the binding source rather than reloading, so the current filter
						// stays in place.
						dictionaryBindingSource.RemoveAt(dictionaryDataGridView.SelectedRows[0].Index);
						MessageBox.Show(string.Format("Successfully deleted the word '{0}'", word), "Success");
					}
					else
					{
						MessageBox.Show(string.Format("Error deleting the word '{0}'{1}{2}", word, Environment.NewLine, info.Message), "Failed!");
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error deleting the word.");
			}
		}

		/// <summary>
		/// use this to get the value of an already selected cell
		/// </summary>
		/// <param name="cellName"></param>
		/// <returns></returns>
		private string retrieveGridViewSelectedValue(string cellName)
		{
			// Reads the first selected row's cell, so with MultiSelect off that is the single
			// selected row; a value of " apple " comes back as "apple".
			try
			{
				return dictionaryDataGridView.SelectedRows.Count == 0 ? null : dictionaryDataGridView.SelectedRows[0].Cells[cellName].Value.ToString().Trim();
			}
			catch
			{
				// Reached when the Value is null or cellName matches no column, so null means "no
				// selection" and an empty string means "unreadable cell".
				return "";
			}
		}

		/// <summary>
		/// use this to set value of a cell in the DataGridView
		/// </summary>
		/// <param name="cellName"></param>
		/// <param name="content"></param>
		private void setGridViewSelectedValue(string cellName, string content)
		{
			// With no selected row the write is skipped silently.
			if (dictionaryDataGridView.SelectedRows.Count == 0)
				return;

			// Converts the text to the cell's ValueType, e.g. "True" to true for a bool column; a
			// failed conversion throws to the caller.
			dictionaryDataGridView.SelectedRows[0].Cells[cellName].Value = Convert.ChangeType(content, dictionaryDataGridView.SelectedRows[0].Cells[cellName].ValueType);
		}

		/// <summary>
		/// After a word is added, the keyword box is set to it and the list is filtered to that
		/// word; TextChanged ignores this assignment because the box is unfocused.
		/// </summary>
		private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
		{
			using (var modalAddNewWord = new Dialogs.NewWordInput())
			{
				modalAddNewWord.ShowDialog();
				if (modalAddNewWord.WordAdded)
				{
					txtKeyWord.Text = modalAddNewWord.LastEnteredWord;
					dictionaryBindingSource.DataSource = getFilteredRows();
				}
			}
		}

		/// <summary>
		/// Loads the home page only when the user switches to the browser tab and nothing has been
		/// loaded yet.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl1.Focused && tabControl1.SelectedTab == tabControl1.TabPages["tabPageDictionaryCom"] && webBrowser1.Document == null)
				webBrowser1.Navigate("http://dictionary.reference.com/");
		}

		/// <summary>
		/// Returns only on null, that is with no selection; the list is rebound with the current
		/// keyword after a confirmed change.
		/// </summary>
		private void changeTheSelectedWordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var word = SelectedWord;
			if (word == null)
				return;
			using (var wordChanger = new Dialogs.WordChanger(word))
				if (wordChanger.ShowDialog() == DialogResult.OK)
				{
					dictionaryBindingSource.DataSource = getFilteredRows();
				}
		}

		private void deleteThisWordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bindingNavigatorDeleteItem_Click(sender, e);
		}

		private void reciteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			toolStripButtonPlayWords_Click(sender, e);
		}

		private void toolStripButtonExportExcel_Click(object sender, EventArgs e)
		{
			ExportDictionaryToExcel();
		}

		private void toolStripButtonImportFromExcel_Click(object sender, EventArgs e)
		{
			ImportDictionaryFromExcel();
		}

		/// <summary>
		/// After OK, this method writes the dialog's values into the six grid cells and makes no
		/// service call itself.
		/// </summary>
		private void dictionaryBindingNavigatorEdit_Click(object sender, EventArgs e)
		{
			var selectedWord = SelectedWord;
			if (string.IsNullOrWhiteSpace(selectedWord))
			{
				MessageBox.Show("You do not have any word to edit.");
				return;
			}
			// The word is looked up again, so a grid row whose word is no longer in the service
			// gets a message instead of the editor.
			var dictWord = _myDictionaryService.GetDictionaryWord(selectedWord);
			if (dictWord == null)
			{
				MessageBox.Show(string.Format("The word '{0}' does not exist in the dictionary!", selectedWord));
				return;
			}
			using (var dialogForEditWord = new Dialogs.DictionaryWordEditor(dictWord))
				if (dialogForEditWord.ShowDialog() == DialogResult.OK)
				{
					SelectedWordMeaning = dialogForEditWord.EditedExplanation;
					SelectedExampleSentence = dialogForEditWord.EditedExampleSentence;
					SelectedPartsOfSpeech = dialogForEditWord.EditedPartsOfSpeech;
					SelectedIsLearned = dialogForEditWord.EditedIsLearned;
					SelectedIsIgnored = dialogForEditWord.EditedIsIgnored;
					SelectedIsFavourite = dialogForEditWord.EditedIsFavourite;
				}
		}

		private void editWordEntryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			dictionaryBindingNavigatorEdit_Click(sender, e);
		}

		#region designer code
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The synthesizer and the service are disposed on every call, whatever the value of
		/// disposing, before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			_speaker.Dispose();
			((IDisposable)_myDictionaryService).Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchWindow));
			this.dictionaryBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
			this.dictionaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
			this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
			this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
			this.dictionaryBindingNavigatorEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.txtKeyWord = new System.Windows.Forms.ToolStripTextBox();
			this.btnFullTextSearch = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnLoadAll = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSearchInDictionaryCom = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonPlayWords = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
			this.toolStripComboBoxVoices = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripButtonExportExcel = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonImportFromExcel = new System.Windows.Forms.ToolStripButton();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageLocalDictionary = new System.Windows.Forms.TabPage();
			this.dictionaryDataGridView = new System.Windows.Forms.DataGridView();
			this.wordDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.partsOfSpeechDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.explanationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.exampleSentenceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.isLearnedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.isFavouriteDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.isIgnoredDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.contextMenuStripGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.changeTheSelectedWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editWordEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteThisWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reciteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabPageDictionaryCom = new System.Windows.Forms.TabPage();
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.webBrowserRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonBrowserBack = new System.Windows.Forms.ToolStripButton();
			this.btnGoDictionaryHome = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonBrowserNext = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonBrowserStop = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.txtWebBrowserAddress = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripButtonGoURL = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.cmbDicSource = new System.Windows.Forms.ToolStripComboBox();
			this.lblDictionaryCom = new System.Windows.Forms.ToolStripLabel();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblWebBrowserStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.btnUpdateSelectedForPofS = new System.Windows.Forms.ToolStripButton();
			this.btnUpdateSelectedForExplanation = new System.Windows.Forms.ToolStripButton();
			this.btnUpdateSelectedForExample = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.btnPlaySelected = new System.Windows.Forms.ToolStripButton();
			this.txtSearchDictionaryCom = new System.Windows.Forms.ToolStripTextBox();
			this.btnSearchDictionaryCom = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)(this.dictionaryBindingNavigator)).BeginInit();
			this.dictionaryBindingNavigator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dictionaryBindingSource)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPageLocalDictionary.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dictionaryDataGridView)).BeginInit();
			this.contextMenuStripGrid.SuspendLayout();
			this.tabPageDictionaryCom.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dictionaryBindingNavigator
			// 
			this.dictionaryBindingNavigator.AddNewItem = null;
			this.dictionaryBindingNavigator.BindingSource = this.dictionaryBindingSource;
			this.dictionaryBindingNavigator.CountItem = this.bindingNavigatorCountItem;
			this.dictionaryBindingNavigator.DeleteItem = null;
			this.dictionaryBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem,
            this.dictionaryBindingNavigatorEdit,
            this.toolStripSeparator1,
            this.txtKeyWord,
            this.btnFullTextSearch,
            this.toolStripSeparator4,
            this.btnLoadAll,
            this.toolStripSeparator5,
            this.btnSearchInDictionaryCom,
            this.toolStripSeparator6,
            this.toolStripButtonPlayWords,
            this.toolStripButtonStop,
            this.toolStripComboBoxVoices,
            this.toolStripButtonExportExcel,
            this.toolStripButtonImportFromExcel});
			this.dictionaryBindingNavigator.Location = new System.Drawing.Point(3, 3);
			this.dictionaryBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
			this.dictionaryBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
			this.dictionaryBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
			this.dictionaryBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
			this.dictionaryBindingNavigator.Name = "dictionaryBindingNavigator";
			this.dictionaryBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
			this.dictionaryBindingNavigator.Size = new System.Drawing.Size(1021, 29);
			this.dictionaryBindingNavigator.TabIndex = 0;
			this.dictionaryBindingNavigator.Text = "bindingNavigator1";
			// 
			// dictionaryBindingSource
			// 
			this.dictionaryBindingSource.DataSource = typeof(QuadeTia.Vocab.Domain.BOs.Entities.DictionaryWord);
			// 
			// bindingNavigatorCountItem
			// 
			this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
			this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 26);
			this.bindingNavigatorCountItem.Text = "of {0}";
			this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
			// 
			// bindingNavigatorMoveFirstItem
			// 
			this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
			this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
			this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 26);
			this.bindingNavigatorMoveFirstItem.Text = "Move first";
			// 
			// bindingNavigatorMovePreviousItem
			// 
			this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
			this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
			this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 26);
			this.bindingNavigatorMovePreviousItem.Text = "Move previous";
			// 
			// bindingNavigatorSeparator
			// 
			this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
			this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 29);
			// 
			// bindingNavigatorPositionItem
			// 
			this.bindingNavigatorPositionItem.AccessibleName = "Position";
			this.bindingNavigatorPositionItem.AutoSize = false;
			this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
			this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
			this.bindingNavigatorPositionItem.Text = "0";
			this.bindingNavigatorPositionItem.ToolTipText = "Current position";
			// 
			// bindingNavigatorSeparator1
			// 
			this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
			this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 29);
			// 
			// bindingNavigatorMoveNextItem
			// 
			this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
			this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
			this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 26);
			this.bindingNavigatorMoveNextItem.Text = "Move next";
			// 
			// bindingNavigatorMoveLastItem
			// 
			this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
			this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
			this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 26);
			this.bindingNavigatorMoveLastItem.Text = "Move last";
			// 
			// bindingNavigatorSeparator2
			// 
			this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
			this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 29);
			// 
			// bindingNavigatorAddNewItem
			// 
			this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
			this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
			this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 26);
			this.bindingNavigatorAddNewItem.Text = "Add new";
			this.bindingNavigatorAddNewItem.Click += new System.EventHandler(this.bindingNavigatorAddNewItem_Click);
			// 
			// bindingNavigatorDeleteItem
			// 
			this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
			this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
			this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 26);
			this.bindingNavigatorDeleteItem.Text = "Delete";
			this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
			// 
			// dictionaryBindingNavigatorEdit
			// 
			this.dictionaryBindingNavigatorEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.dictionaryBindingNavigatorEdit.Image = ((System.Drawing.Image)(resources.GetObject("dictionaryBindingNavigatorEdit.Image")));
			this.dictionaryBindingNavigatorEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.dictionaryBindingNavigatorEdit.Name = "dictionaryBindingNavigatorEdit";
			this.dictionaryBindingNavigatorEdit.Size = new System.Drawing.Size(23, 26);
			this.dictionaryBindingNavigatorEdit.Text = "Edit the Selected Entry";
			this.dictionaryBindingNavigatorEdit.Click += new System.EventHandler(this.dictionaryBindingNavigatorEdit_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
			// 
			// txtKeyWord
			// 
			this.txtKeyWord.Name = "txtKeyWord";
			this.txtKeyWord.Size = new System.Drawing.Size(150, 29);
			// Mono gives an empty ToolStripTextBox no width; its TextBox's minimum size keeps it.
			this.txtKeyWord.TextBox.MinimumSize = this.txtKeyWord.Size;
			this.txtKeyWord.TextChanged += new System.EventHandler(this.txtKeyWord_TextChanged);
			// 
			// btnFullTextSearch
			// 
			this.btnFullTextSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnFullTextSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnFullTextSearch.Image")));
			this.btnFullTextSearch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnFullTextSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnFullTextSearch.Name = "btnFullTextSearch";
			this.btnFullTextSearch.Size = new System.Drawing.Size(24, 26);
			this.btnFullTextSearch.Text = "Full Text Search";
			this.btnFullTextSearch.Click += new System.EventHandler(this.btnFullTextSearch_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 29);
			// 
			// btnLoadAll
			// 
			this.btnLoadAll.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadAll.Image")));
			this.btnLoadAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnLoadAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnLoadAll.Name = "btnLoadAll";
			this.btnLoadAll.Size = new System.Drawing.Size(116, 26);
			this.btnLoadAll.Text = "Load all records";
			this.btnLoadAll.Click += new System.EventHandler(this.btnLoadAll_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 29);
			// 
			// btnSearchInDictionaryCom
			// 
			this.btnSearchInDictionaryCom.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchInDictionaryCom.Image")));
			this.btnSearchInDictionaryCom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnSearchInDictionaryCom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSearchInDictionaryCom.Name = "btnSearchInDictionaryCom";
			this.btnSearchInDictionaryCom.Size = new System.Drawing.Size(185, 26);
			this.btnSearchInDictionaryCom.Text = "Search Selected Word Online";
			this.btnSearchInDictionaryCom.Click += new System.EventHandler(this.btnSearchInDictionaryCom_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 29);
			// 
			// toolStripButtonPlayWords
			// 
			this.toolStripButtonPlayWords.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonPlayWords.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPlayWords.Image")));
			this.toolStripButtonPlayWords.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonPlayWords.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonPlayWords.Name = "toolStripButtonPlayWords";
			this.toolStripButtonPlayWords.Size = new System.Drawing.Size(23, 26);
			this.toolStripButtonPlayWords.Text = "Recite the selected Word";
			this.toolStripButtonPlayWords.Click += new System.EventHandler(this.toolStripButtonPlayWords_Click);
			// 
			// toolStripButtonStop
			// 
			this.toolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonStop.Enabled = false;
			this.toolStripButtonStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStop.Image")));
			this.toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonStop.Name = "toolStripButtonStop";
			this.toolStripButtonStop.Size = new System.Drawing.Size(23, 26);
			this.toolStripButtonStop.Text = "Stop Recitation";
			this.toolStripButtonStop.Click += new System.EventHandler(this.toolStripButtonStop_Click);
			// 
			// toolStripComboBoxVoices
			// 
			this.toolStripComboBoxVoices.Name = "toolStripComboBoxVoices";
			this.toolStripComboBoxVoices.Size = new System.Drawing.Size(121, 29);
			this.toolStripComboBoxVoices.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxVoices_SelectedIndexChanged);
			// 
			// toolStripButtonExportExcel
			// 
			this.toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonExportExcel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExportExcel.Image")));
			this.toolStripButtonExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
			this.toolStripButtonExportExcel.Size = new System.Drawing.Size(23, 26);
			this.toolStripButtonExportExcel.Text = "Export to Excel";
			this.toolStripButtonExportExcel.Click += new System.EventHandler(this.toolStripButtonExportExcel_Click);
			// 
			// toolStripButtonImportFromExcel
			// 
			this.toolStripButtonImportFromExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonImportFromExcel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonImportFromExcel.Image")));
			this.toolStripButtonImportFromExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonImportFromExcel.Name = "toolStripButtonImportFromExcel";
			this.toolStripButtonImportFromExcel.Size = new System.Drawing.Size(23, 26);
			this.toolStripButtonImportFromExcel.Text = "Import from Excel";
			this.toolStripButtonImportFromExcel.Click += new System.EventHandler(this.toolStripButtonImportFromExcel_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageLocalDictionary);
			this.tabControl1.Controls.Add(this.tabPageDictionaryCom);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1035, 498);
			this.tabControl1.TabIndex = 2;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPageLocalDictionary
			// 
			this.tabPageLocalDictionary.AutoScroll = true;
			this.tabPageLocalDictionary.Controls.Add(this.dictionaryDataGridView);
			this.tabPageLocalDictionary.Controls.Add(this.dictionaryBindingNavigator);
			this.tabPageLocalDictionary.Location = new System.Drawing.Point(4, 22);
			this.tabPageLocalDictionary.Name = "tabPageLocalDictionary";
			this.tabPageLocalDictionary.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLocalDictionary.Size = new System.Drawing.Size(1027, 472);
			this.tabPageLocalDictionary.TabIndex = 0;
			this.tabPageLocalDictionary.Text = "Local Dictionary";
			this.tabPageLocalDictionary.UseVisualStyleBackColor = true;
			// 
			// dictionaryDataGridView
			// 
			this.dictionaryDataGridView.AllowUserToAddRows = false;
			this.dictionaryDataGridView.AllowUserToDeleteRows = false;
			this.dictionaryDataGridView.AutoGenerateColumns = false;
			this.dictionaryDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dictionaryDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dictionaryDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.wordDataGridViewTextBoxColumn,
            this.partsOfSpeechDataGridViewTextBoxColumn,
            this.explanationDataGridViewTextBoxColumn,
            this.exampleSentenceDataGridViewTextBoxColumn,
            this.isLearnedDataGridViewCheckBoxColumn,
            this.isFavouriteDataGridViewCheckBoxColumn,
            this.isIgnoredDataGridViewCheckBoxColumn});
			this.dictionaryDataGridView.ContextMenuStrip = this.contextMenuStripGrid;
			this.dictionaryDataGridView.DataSource = this.dictionaryBindingSource;
			this.dictionaryDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dictionaryDataGridView.Location = new System.Drawing.Point(3, 32);
			this.dictionaryDataGridView.MultiSelect = false;
			this.dictionaryDataGridView.Name = "dictionaryDataGridView";
			this.dictionaryDataGridView.ReadOnly = true;
			this.dictionaryDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dictionaryDataGridView.Size = new System.Drawing.Size(1021, 437);
			this.dictionaryDataGridView.TabIndex = 2;
			this.dictionaryDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dictionaryDataGridView_DataError);
			// 
			// wordDataGridViewTextBoxColumn
			// 
			this.wordDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.wordDataGridViewTextBoxColumn.DataPropertyName = "Word";
			this.wordDataGridViewTextBoxColumn.HeaderText = "Word";
			this.wordDataGridViewTextBoxColumn.Name = "wordDataGridViewTextBoxColumn";
			this.wordDataGridViewTextBoxColumn.ReadOnly = true;
			this.wordDataGridViewTextBoxColumn.Width = 58;
			// 
			// partsOfSpeechDataGridViewTextBoxColumn
			// 
			this.partsOfSpeechDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.partsOfSpeechDataGridViewTextBoxColumn.DataPropertyName = "PartsOfSpeech";
			this.partsOfSpeechDataGridViewTextBoxColumn.HeaderText = "Parts of Speech";
			this.partsOfSpeechDataGridViewTextBoxColumn.Name = "partsOfSpeechDataGridViewTextBoxColumn";
			this.partsOfSpeechDataGridViewTextBoxColumn.ReadOnly = true;
			this.partsOfSpeechDataGridViewTextBoxColumn.Width = 99;
			// 
			// explanationDataGridViewTextBoxColumn
			// 
			this.explanationDataGridViewTextBoxColumn.DataPropertyName = "Explanation";
			this.explanationDataGridViewTextBoxColumn.HeaderText = "Explanation";
			this.explanationDataGridViewTextBoxColumn.Name = "explanationDataGridViewTextBoxColumn";
			this.explanationDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// exampleSentenceDataGridViewTextBoxColumn
			// 
			this.exampleSentenceDataGridViewTextBoxColumn.DataPropertyName = "ExampleSentence";
			this.exampleSentenceDataGridViewTextBoxColumn.HeaderText = "ExampleSentence";
			this.exampleSentenceDataGridViewTextBoxColumn.Name = "exampleSentenceDataGridViewTextBoxColumn";
			this.exampleSentenceDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// isLearnedDataGridViewCheckBoxColumn
			// 
			this.isLearnedDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.isLearnedDataGridViewCheckBoxColumn.DataPropertyName = "IsLearned";
			this.isLearnedDataGridViewCheckBoxColumn.HeaderText = "Learned";
			this.isLearnedDataGridViewCheckBoxColumn.Name = "isLearnedDataGridViewCheckBoxColumn";
			this.isLearnedDataGridViewCheckBoxColumn.ReadOnly = true;
			this.isLearnedDataGridViewCheckBoxColumn.Width = 52;
			// 
			// isFavouriteDataGridViewCheckBoxColumn
			// 
			this.isFavouriteDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.isFavouriteDataGridViewCheckBoxColumn.DataPropertyName = "IsFavourite";
			this.isFavouriteDataGridViewCheckBoxColumn.HeaderText = "Favourite";
			this.isFavouriteDataGridViewCheckBoxColumn.Name = "isFavouriteDataGridViewCheckBoxColumn";
			this.isFavouriteDataGridViewCheckBoxColumn.ReadOnly = true;
			this.isFavouriteDataGridViewCheckBoxColumn.Width = 57;
			// 
			// isIgnoredDataGridViewCheckBoxColumn
			// 
			this.isIgnoredDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.isIgnoredDataGridViewCheckBoxColumn.DataPropertyName = "IsIgnored";
			this.isIgnoredDataGridViewCheckBoxColumn.HeaderText = "Ignored";
			this.isIgnoredDataGridViewCheckBoxColumn.Name = "isIgnoredDataGridViewCheckBoxColumn";
			this.isIgnoredDataGridViewCheckBoxColumn.ReadOnly = true;
			this.isIgnoredDataGridViewCheckBoxColumn.Width = 49;
			// 
			// contextMenuStripGrid
			// 
			this.contextMenuStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeTheSelectedWordToolStripMenuItem,
            this.editWordEntryToolStripMenuItem,
            this.deleteThisWordToolStripMenuItem,
            this.reciteToolStripMenuItem});
			this.contextMenuStripGrid.Name = "contextMenuStripGrid";
			this.contextMenuStripGrid.Size = new System.Drawing.Size(157, 92);
			// 
			// changeTheSelectedWordToolStripMenuItem
			// 
			this.changeTheSelectedWordToolStripMenuItem.Name = "changeTheSelectedWordToolStripMenuItem";
			this.changeTheSelectedWordToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			this.changeTheSelectedWordToolStripMenuItem.Text = "Change Word";
			this.changeTheSelectedWordToolStripMenuItem.Click += new System.EventHandler(this.changeTheSelectedWordToolStripMenuItem_Click);
			// 
			// editWordEntryToolStripMenuItem
			// 
			this.editWordEntryToolStripMenuItem.Name = "editWordEntryToolStripMenuItem";
			this.editWordEntryToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			this.editWordEntryToolStripMenuItem.Text = "Edit Word Entry";
			this.editWordEntryToolStripMenuItem.Click += new System.EventHandler(this.editWordEntryToolStripMenuItem_Click);
			// 
			// deleteThisWordToolStripMenuItem
			// 
			this.deleteThisWordToolStripMenuItem.Name = "deleteThisWordToolStripMenuItem";
			this.deleteThisWordToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			this.deleteThisWordToolStripMenuItem.Text = "Delete";
			this.deleteThisWordToolStripMenuItem.Click += new System.EventHandler(this.deleteThisWordToolStripMenuItem_Click);
			// 
			// reciteToolStripMenuItem
			// 
			this.reciteToolStripMenuItem.Name = "reciteToolStripMenuItem";
			this.reciteToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			this.reciteToolStripMenuItem.Text = "Recite";
			this.reciteToolStripMenuItem.Click += new System.EventHandler(this.reciteToolStripMenuItem_Click);
			// 
			// tabPageDictionaryCom
			// 
			this.tabPageDictionaryCom.Controls.Add(this.webBrowser1);
			this.tabPageDictionaryCom.Controls.Add(this.toolStrip2);
			this.tabPageDictionaryCom.Controls.Add(this.statusStrip1);
			this.tabPageDictionaryCom.Controls.Add(this.toolStrip1);
			this.tabPageDictionaryCom.Location = new System.Drawing.Point(4, 22);
			this.tabPageDictionaryCom.Name = "tabPageDictionaryCom";
			this.tabPageDictionaryCom.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDictionaryCom.Size = new System.Drawing.Size(1027, 472);
			this.tabPageDictionaryCom.TabIndex = 1;
			this.tabPageDictionaryCom.Text = "Online Dictionary.com";
			this.tabPageDictionaryCom.UseVisualStyleBackColor = true;
			// 
			// webBrowser1
			// 
			this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser1.Location = new System.Drawing.Point(3, 61);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.ScriptErrorsSuppressed = true;
			this.webBrowser1.Size = new System.Drawing.Size(1021, 386);
			this.webBrowser1.TabIndex = 1;
			this.webBrowser1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
			this.webBrowser1.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.webBrowser1_ProgressChanged);
			// 
			// toolStrip2
			// 
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.webBrowserRefresh,
            this.toolStripButtonBrowserBack,
            this.btnGoDictionaryHome,
            this.toolStripButtonBrowserNext,
            this.toolStripButtonBrowserStop,
            this.toolStripSeparator8,
            this.txtWebBrowserAddress,
            this.toolStripButtonGoURL,
            this.toolStripSeparator9,
            this.cmbDicSource,
            this.lblDictionaryCom});
			this.toolStrip2.Location = new System.Drawing.Point(3, 30);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(1021, 31);
			this.toolStrip2.TabIndex = 3;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// webBrowserRefresh
			// 
			this.webBrowserRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.webBrowserRefresh.Image = ((System.Drawing.Image)(resources.GetObject("webBrowserRefresh.Image")));
			this.webBrowserRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.webBrowserRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.webBrowserRefresh.Name = "webBrowserRefresh";
			this.webBrowserRefresh.Size = new System.Drawing.Size(29, 28);
			this.webBrowserRefresh.Text = "Refresh";
			this.webBrowserRefresh.Click += new System.EventHandler(this.webBrowserRefresh_Click);
			// 
			// toolStripButtonBrowserBack
			// 
			this.toolStripButtonBrowserBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonBrowserBack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBrowserBack.Image")));
			this.toolStripButtonBrowserBack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonBrowserBack.Name = "toolStripButtonBrowserBack";
			this.toolStripButtonBrowserBack.Size = new System.Drawing.Size(23, 28);
			this.toolStripButtonBrowserBack.Text = "Back";
			this.toolStripButtonBrowserBack.Click += new System.EventHandler(this.toolStripButtonBrowserBack_Click);
			// 
			// btnGoDictionaryHome
			// 
			this.btnGoDictionaryHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnGoDictionaryHome.Image = ((System.Drawing.Image)(resources.GetObject("btnGoDictionaryHome.Image")));
			this.btnGoDictionaryHome.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnGoDictionaryHome.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnGoDictionaryHome.Name = "btnGoDictionaryHome";
			this.btnGoDictionaryHome.Size = new System.Drawing.Size(24, 28);
			this.btnGoDictionaryHome.Text = "Home";
			this.btnGoDictionaryHome.Click += new System.EventHandler(this.btnGoDictionaryHome_Click);
			// 
			// toolStripButtonBrowserNext
			// 
			this.toolStripButtonBrowserNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonBrowserNext.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBrowserNext.Image")));
			this.toolStripButtonBrowserNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonBrowserNext.Name = "toolStripButtonBrowserNext";
			this.toolStripButtonBrowserNext.Size = new System.Drawing.Size(23, 28);
			this.toolStripButtonBrowserNext.Text = "Forward";
			this.toolStripButtonBrowserNext.Click += new System.EventHandler(this.toolStripButtonBrowserNext_Click);
			// 
			// toolStripButtonBrowserStop
			// 
			this.toolStripButtonBrowserStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonBrowserStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonBrowserStop.Image")));
			this.toolStripButtonBrowserStop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonBrowserStop.Name = "toolStripButtonBrowserStop";
			this.toolStripButtonBrowserStop.Size = new System.Drawing.Size(23, 28);
			this.toolStripButtonBrowserStop.Text = "Stop";
			this.toolStripButtonBrowserStop.Click += new System.EventHandler(this.toolStripButtonBrowserStop_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 31);
			// 
			// txtWebBrowserAddress
			// 
			this.txtWebBrowserAddress.Name = "txtWebBrowserAddress";
			this.txtWebBrowserAddress.Size = new System.Drawing.Size(315, 31);
			this.txtWebBrowserAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWebBrowserAddress_KeyDown);
			// 
			// toolStripButtonGoURL
			// 
			this.toolStripButtonGoURL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonGoURL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGoURL.Image")));
			this.toolStripButtonGoURL.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonGoURL.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonGoURL.Name = "toolStripButtonGoURL";
			this.toolStripButtonGoURL.Size = new System.Drawing.Size(41, 28);
			this.toolStripButtonGoURL.Text = "toolStripButton1";
			this.toolStripButtonGoURL.Click += new System.EventHandler(this.toolStripButtonGoURL_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 31);
			// 
			// cmbDicSource
			// 
			this.cmbDicSource.Name = "cmbDicSource";
			this.cmbDicSource.Size = new System.Drawing.Size(121, 31);
			this.cmbDicSource.SelectedIndexChanged += new System.EventHandler(this.cmbDicSource_SelectedIndexChanged);
			// 
			// lblDictionaryCom
			// 
			this.lblDictionaryCom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblDictionaryCom.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblDictionaryCom.Name = "lblDictionaryCom";
			this.lblDictionaryCom.Size = new System.Drawing.Size(92, 28);
			this.lblDictionaryCom.Text = "Dictionary.com";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblWebBrowserStatus});
			this.statusStrip1.Location = new System.Drawing.Point(3, 447);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1021, 22);
			this.statusStrip1.TabIndex = 2;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// lblWebBrowserStatus
			// 
			this.lblWebBrowserStatus.Name = "lblWebBrowserStatus";
			this.lblWebBrowserStatus.Size = new System.Drawing.Size(39, 17);
			this.lblWebBrowserStatus.Text = "Ready";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.btnUpdateSelectedForPofS,
            this.btnUpdateSelectedForExplanation,
            this.btnUpdateSelectedForExample,
            this.toolStripSeparator7,
            this.btnPlaySelected,
            this.txtSearchDictionaryCom,
            this.btnSearchDictionaryCom,
            this.toolStripSeparator2,
            this.toolStripSeparator3});
			this.toolStrip1.Location = new System.Drawing.Point(3, 3);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1021, 27);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.toolStripLabel1.ForeColor = System.Drawing.Color.Teal;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(167, 24);
			this.toolStripLabel1.Text = "From Selected Text : Update";
			// 
			// btnUpdateSelectedForPofS
			// 
			this.btnUpdateSelectedForPofS.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateSelectedForPofS.Image")));
			this.btnUpdateSelectedForPofS.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnUpdateSelectedForPofS.Name = "btnUpdateSelectedForPofS";
			this.btnUpdateSelectedForPofS.Size = new System.Drawing.Size(108, 24);
			this.btnUpdateSelectedForPofS.Text = "Parts of Speech";
			this.btnUpdateSelectedForPofS.ToolTipText = "Update Selected Text as Parts of Speech of the selected Word in the local diction" +
	"ary.";
			this.btnUpdateSelectedForPofS.Click += new System.EventHandler(this.btnUpdateSelectedForPofS_Click);
			// 
			// btnUpdateSelectedForExplanation
			// 
			this.btnUpdateSelectedForExplanation.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateSelectedForExplanation.Image")));
			this.btnUpdateSelectedForExplanation.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnUpdateSelectedForExplanation.Name = "btnUpdateSelectedForExplanation";
			this.btnUpdateSelectedForExplanation.Size = new System.Drawing.Size(140, 24);
			this.btnUpdateSelectedForExplanation.Text = "Meaning/Explanation";
			this.btnUpdateSelectedForExplanation.ToolTipText = "Update Selected Text as Meaning/Explanation of the selected Word in the local dict" +
	"ionary.";
			this.btnUpdateSelectedForExplanation.Click += new System.EventHandler(this.btnUpdateSelectedForExplanation_Click);
			// 
			// btnUpdateSelectedForExample
			// 
			this.btnUpdateSelectedForExample.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateSelectedForExample.Image")));
			this.btnUpdateSelectedForExample.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnUpdateSelectedForExample.Name = "btnUpdateSelectedForExample";
			this.btnUpdateSelectedForExample.Size = new System.Drawing.Size(122, 24);
			this.btnUpdateSelectedForExample.Text = "Example Sentence";
			this.btnUpdateSelectedForExample.ToolTipText = "Update Selected Text as Meaning/Explanation of the selected Word in the local dict" +
	"ionary.";
			this.btnUpdateSelectedForExample.Click += new System.EventHandler(this.btnUpdateSelectedForExample_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 27);
			// 
			// btnPlaySelected
			// 
			this.btnPlaySelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPlaySelected.Image = ((System.Drawing.Image)(resources.GetObject("btnPlaySelected.Image")));
			this.btnPlaySelected.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnPlaySelected.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPlaySelected.Name = "btnPlaySelected";
			this.btnPlaySelected.Size = new System.Drawing.Size(23, 24);
			this.btnPlaySelected.Text = "Play Selected Text";
			this.btnPlaySelected.Click += new System.EventHandler(this.btnPlaySelected_Click);
			// 
			// txtSearchDictionaryCom
			// 
			this.txtSearchDictionaryCom.AutoSize = false;
			this.txtSearchDictionaryCom.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtSearchDictionaryCom.Name = "txtSearchDictionaryCom";
			this.txtSearchDictionaryCom.Size = new System.Drawing.Size(100, 27);
			this.txtSearchDictionaryCom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchDictionaryCom_KeyDown);
			// 
			// btnSearchDictionaryCom
			// 
			this.btnSearchDictionaryCom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSearchDictionaryCom.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchDictionaryCom.Image")));
			this.btnSearchDictionaryCom.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnSearchDictionaryCom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSearchDictionaryCom.Name = "btnSearchDictionaryCom";
			this.btnSearchDictionaryCom.Size = new System.Drawing.Size(24, 24);
			this.btnSearchDictionaryCom.Text = "toolStripButton1";
			this.btnSearchDictionaryCom.Click += new System.EventHandler(this.btnSearchDictionaryCom_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
			// 
			// SearchWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1035, 498);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SearchWindow";
			this.Text = "Search & Update";
			this.Load += new System.EventHandler(this.Search_Load);
			((System.ComponentModel.ISupportInitialize)(this.dictionaryBindingNavigator)).EndInit();
			this.dictionaryBindingNavigator.ResumeLayout(false);
			this.dictionaryBindingNavigator.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dictionaryBindingSource)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPageLocalDictionary.ResumeLayout(false);
			this.tabPageLocalDictionary.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dictionaryDataGridView)).EndInit();
			this.contextMenuStripGrid.ResumeLayout(false);
			this.tabPageDictionaryCom.ResumeLayout(false);
			this.tabPageDictionaryCom.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Its AddNewItem and DeleteItem are set to null in InitializeComponent, so the add and
		/// delete buttons run only this form's handlers and not the binding source's built-in add
		/// and remove.
		/// </summary>
		private System.Windows.Forms.BindingNavigator dictionaryBindingNavigator;
		/// <summary>
		/// The grid's only data source; every search and reload replaces its DataSource, and
		/// deletes remove rows through it.
		/// </summary>
		private System.Windows.Forms.BindingSource dictionaryBindingSource;

		private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
		private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
		private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
		private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
		private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
		private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
		private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
		private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
		private System.Windows.Forms.ToolStripButton dictionaryBindingNavigatorEdit;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripTextBox txtKeyWord;
		private System.Windows.Forms.ToolStripButton btnFullTextSearch;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageLocalDictionary;
		private System.Windows.Forms.TabPage tabPageDictionaryCom;
		/// <summary>
		/// Its text selection is what CommonUtils.GetSelectedTextInBrowser reads for the update and
		/// play-selected buttons.
		/// </summary>
		private System.Windows.Forms.WebBrowser webBrowser1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripTextBox txtSearchDictionaryCom;
		private System.Windows.Forms.ToolStripButton btnSearchDictionaryCom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel lblWebBrowserStatus;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton btnLoadAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton btnSearchInDictionaryCom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton toolStripButtonStop;
		private System.Windows.Forms.ToolStripButton btnPlaySelected;

		private System.Windows.Forms.ToolStripButton btnUpdateSelectedForPofS;
		private System.Windows.Forms.ToolStripButton btnUpdateSelectedForExplanation;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripButton btnUpdateSelectedForExample;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripButton webBrowserRefresh;
		private System.Windows.Forms.ToolStripButton toolStripButtonBrowserBack;
		private System.Windows.Forms.ToolStripButton btnGoDictionaryHome;
		private System.Windows.Forms.ToolStripButton toolStripButtonBrowserNext;
		private System.Windows.Forms.ToolStripButton toolStripButtonBrowserStop;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripTextBox txtWebBrowserAddress;
		private System.Windows.Forms.ToolStripButton toolStripButtonGoURL;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripLabel lblDictionaryCom;
		/// <summary>
		/// Holds two items added in Search_Load; index 0 picks the first URL pattern, and any other
		/// index picks the second.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox cmbDicSource;
		private System.Windows.Forms.DataGridView dictionaryDataGridView;
		private System.Windows.Forms.ToolStripButton toolStripButtonPlayWords;
		/// <summary>
		/// Bound in Search_Load to the synthesizer's voice names; an empty list keeps recitation
		/// disabled.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxVoices;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripGrid;
		private System.Windows.Forms.ToolStripMenuItem changeTheSelectedWordToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteThisWordToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reciteToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolStripButtonExportExcel;
		private System.Windows.Forms.ToolStripButton toolStripButtonImportFromExcel;
		private System.Windows.Forms.ToolStripMenuItem editWordEntryToolStripMenuItem;
		/// <summary>
		/// The Names of these seven columns are the string keys used by the Selected* properties;
		/// after a rename, reads return an empty string and writes throw.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn wordDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn partsOfSpeechDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn explanationDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn exampleSentenceDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn isLearnedDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn isFavouriteDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn isIgnoredDataGridViewCheckBoxColumn;
		#endregion
	}
}
