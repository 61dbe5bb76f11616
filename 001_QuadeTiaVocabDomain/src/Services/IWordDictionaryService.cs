/*
 * Application-level dictionary contract: word insert, update, delete and lookup, filtered
 * searches, question generation and exam wrong choices, plus background Excel import and export.
 * The Async methods return void, so callers follow progress and completion through the two events,
 * can check IsExcelImportBusy, and use CancelExcelImportExport as the stop call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using QuadeTia.Vocab.Domain.BOs.AppEventArgs;
using QuadeTia.Vocab.Domain.BOs.DTOs;
using QuadeTia.Vocab.Domain.BOs.Entities;

namespace QuadeTia.Vocab.Domain.Services
{
    public interface IWordDictionaryService : IDisposable
    {
        event EventHandler<ProgressChangedEventArgs> ExcelProgressChanged;
        event EventHandler<ExcelImportExportCompletedEventArg> ExcelImportExportCompleted;
        bool IsExcelImportBusy { get; }

        List<DictionaryWord> ListDictionaryWords(bool sortByWord);
        List<DictionaryWord> SearchDictionaryForMemorizer(MemorizerQuery query);
        TaskResult DeleteWord(string word);
        /// <summary>
        /// Learned, ignored and favourite default to false, so a new word starts unlearned, not
        /// ignored and not a favourite.
        /// </summary>
        TaskResult InsertNewWord(string word ,string partsOfSpeech , string explanation , string exampleSentence, bool learned =false, bool ignored=false , bool favourite=false);
        DictionaryWord GetDictionaryWord(string word);
        bool IsWordAlreadyExist(string word);
        TaskResult UpdateWord(DictionaryWord wordToUpdate);
        Question[] GenerateQuestions(QuestionGenerationQuery query);
        int GetTotalNumberOfWords();
        void CancelExcelImportExport();
        void ImportWordsToDictionaryFromExcelAsync(string excelFilePath);
        void ExportDictionaryToExcelAsync(string excelFilePath);
        string[] GetWrongChoicesForExam(int numberOfChoices, string correctAnswer);
        List<DictionaryWord> SearchDictionaryForWord(string wordStartsWith);


    }
}
