/*
 * Outcome of an operation: the success flag and message are fixed at construction, while an
 * exception may be attached afterwards.
 */
using System;
namespace QuadeTia.Vocab.Domain.BOs.DTOs
{
    public class TaskResult
    {
        public TaskResult(bool success, string message)
        {
            Success = success;
            Message = message;
        }

        public bool Success { get; private set; }
        public string Message { get; private set; }
        public Exception EncounteredProblem { get; set; }
    }
}
