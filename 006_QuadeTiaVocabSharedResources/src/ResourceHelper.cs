/*
 * Holds two small GIF images as inline base64 data URIs, so they can serve as image sources
 * without separate image files.
 */
namespace QuadeTia.Vocab.SharedResources
{
    public static class ResourceHelper
    {
        public const string SymbolCorrectImagePath = @"data:image/gif;base64,R0lGODlhEAAQAMQAAGaZAKLPZMvpqWaxAHW0Ge344a/VeWbfAI3EQWanAGbMANzvxb3dkWurCWiiBHy2JGbFAKLUZGblAGarAHCrEO7342a9AHy9JGbUAP///wAAAAAAAAAAAAAAAAAAAAAAACH5BAUUABkALAAAAAAQABAAAAVYYCaOZGmeY4CaAbOSwfOOEbDMWS2T0VXwAMdtJHAkGgJRxIggFRoWicURiSSmFdIDAJgcFFxMonkiDCRoiCN7qjggh4NDtTIAMGocYQKgvyoAFDgiBi4mIQA7";
        /// <summary>
        /// This string ends in the percent-encoded form of '=', while the other ends without it.
        /// </summary>
        public const string SymbolWrongImagePath = @"data:image/gif;base64,R0lGODlhEAAQAKIAAP+ZM/9mAP8AAMwzM8wAAJlmZpkAAAAA/yH5BAUUAAcALAAAAAAQABAAAAMzeLrc/q2QAg9ZBAjjCGeEsIFfN1rlExpehZ3uCqvnDM72MQRXIzQDTWrxWwxykKHPBUkAADs%3D";     
    }

   
}
