using Xunit;

// The program keeps its link and data state in statics (FrmMain, UpgradeProtrol, SerialUpgrade), as the board has one of each.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
