/*
 * Console entry point that takes exactly one argument, the Base64-encoded context, runs the
 * Executor through Finish and writes the outcome to the console.
 */
using System;
using QUADARIO.PHM.Client.ChangeExecutor.Entitys;

namespace QUADARIO.PHM.Client.ChangeExecutor
{
    class Program
    {
        static int OldVersion = 0;
        static int NewVersion = 0;
        static void Main(string[] args)
        {
            Console.Write("执行变更。");
            if (args.Length != 1)
            {
                Console.Write("参数格式不正确。" + (args.Length > 0 ? args[0].ToString() : string.Empty));
                return;
            }
            // Any exception, including decoding and task failures, is caught here and only its
            // Message is printed, so the process still exits normally.
            try
            {
                Executor exe = new Executor(args[0]);
                if (exe.Finish())
                {
                    Console.Write("Change Sucess!");
                }
                else
                {
                    Console.Write("变更失败。");
                }
            }
            catch (Exception ex)
            {
                Console.Write("变更失败:" + ex.Message);
            }
        }
        private static void Finish()
        {
        }
    }
}
