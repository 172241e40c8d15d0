namespace ImprovedSetup.ProcessInfo
{
    public enum ProcessCompletionStatus
    {
        ProcessSuccessful = 0,
        /// <summary>
        /// 3010 is counted as success but means a restart is needed.
        /// </summary>
        ProcessSuccessfulAndNeedsRestart = 3010, // This is the MSI recognized restart required exit code
        ProcessFailure = -101,
    }
}
