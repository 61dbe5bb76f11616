/*
 * Exam history operations: GenerateResult scores answered questions into a TestResult,
 * InsertNewRecord stores totals, HTML and word lists, and listing, deletion and latest-result
 * lookup mirror the repository.
 */
using System;
using System.Collections.Generic;
using QuadeTia.Vocab.Domain.BOs.DTOs;
using QuadeTia.Vocab.Domain.BOs.Entities;

namespace QuadeTia.Vocab.Domain.Services
{
    public interface IExamHistoryService
    {
        string GetLatestExamResult();
        List<ExamHistory> ListExamHistory(bool reverse);
        /// <summary>
        /// Takes an int ID, while the repository's DeleteHistory takes a long.
        /// </summary>
        TaskResult DeleteHistory(int id);
        void InsertNewRecord(int totalCorrect , int totalQuestions , decimal totalScored , string resultHtml , IEnumerable<string> testedWords , IEnumerable<string> correctAnsweredWords , IEnumerable<string> wrongAnsweredWords, bool updateLearnedStatus);
        TestResult GenerateResult(Question[] questions , DateTime examStarted , bool applyNegativeMarkOnWrongAnswer , decimal negativeMarkForWrongAnswer);
    }
}
