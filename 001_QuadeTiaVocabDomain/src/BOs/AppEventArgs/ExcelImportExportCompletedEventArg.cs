/*
 * Carries the outcome of a finished Excel import or export, pairing a TaskResult with the work
 * type and the file path involved.
 */
using System;
using QuadeTia.Vocab.Domain.BOs.DTOs;
namespace QuadeTia.Vocab.Domain.BOs.AppEventArgs
{
    public class ExcelImportExportCompletedEventArg : EventArgs
    {
        public ExcelImportExportCompletedEventArg(bool success , string message , ExcelWorkTypes workType , string excelFilePath)
        {
            // Success and message are bundled so handlers read them like any other TaskResult.
            Result = new TaskResult(success , message);
            WorkType = workType;
            ExcelFilePath = excelFilePath;
        }

        public string ExcelFilePath { get; private set; }
        public TaskResult Result { get; private set; }
        public ExcelWorkTypes WorkType { get; private set; }
   }
}
