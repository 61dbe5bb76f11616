/*
 * Disposable storage contract for dictionary words: single-word add, update, delete and lookup,
 * clearing, counting, listing, prefix search, memorizer filtering, question generation and picking
 * wrong choices for multiple-choice answers.
 */
using System;
using System.Collections.Generic;
using QuadeTia.Vocab.Domain.BOs.DTOs;
using QuadeTia.Vocab.Domain.BOs.Entities;

namespace QuadeTia.Vocab.Domain.Repositories
{
    public interface IWordDictionaryRepository : IDisposable
    {
        TaskResult AddNewDictionaryWord(DictionaryWord wordToAdd);
        TaskResult UpdateDictionaryWord(DictionaryWord wordToUpdate);
        TaskResult DeleteDictionaryWord(string word);
        TaskResult ClearDictionaryWords();
        DictionaryWord GetDictionaryWord(string word);
        bool IsWordAlreadyExist(string word);
        int GetTotalNumberOfWords();
        List<DictionaryWord> SearchDictionaryForMemorizer(MemorizerQuery query);
        List<DictionaryWord> ListDictionaryWords(bool sortWords);
        List<DictionaryWord> SearchDictionaryForWord(string wordStartsWith);
        /// <summary>
        /// Returns a List here, whereas the service's GenerateQuestions returns an array.
        /// </summary>
        List<Question> GenerateQuestions(QuestionGenerationQuery query);
        string[] GetWrongChoicesForExam(int numberOfChoices, string correctAnswer);

    }
}
