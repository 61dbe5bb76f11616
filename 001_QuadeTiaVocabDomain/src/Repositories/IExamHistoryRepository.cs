/*
 * Storage contract for exam history: adding a record together with the tested, correct and wrong
 * word lists, deleting by ID, listing, and reading past exam words and results.
 */
using System.Collections.Generic;
using QuadeTia.Vocab.Domain.BOs.DTOs;
using QuadeTia.Vocab.Domain.BOs.Entities;

namespace QuadeTia.Vocab.Domain.Repositories
{
    public interface IExamHistoryRepository
    { 
        TaskResult AddNewHistory(ExamHistory historyToAdd , IEnumerable<string> testedWords , IEnumerable<string> correctAnsweredWords , IEnumerable<string> wrongAnsweredWords , bool updateLearnedStatus);
        TaskResult DeleteHistory(long id);
        TaskResult DeleteHistories(long[] ids);
        List<ExamHistory> ListHistory(bool reverseOrder);
        string[] GetAllWordsThatAppearedInExam();
        string GetLatestExamResult();
    }
}
