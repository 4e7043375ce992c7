namespace MivoZa
{
    // Verdicts kept in DataGridViewCell.Tag: 1 is a pass and 0 a fail.
    public enum Verdict { Fail = 0, Pass = 1, True = 1 }

    public enum TestVerdict { NG = 0, OK = 1 }

    public enum TagVerdict { Fail = 0, Pass = 1 }

    public enum TestResultVerdicts { Fail = 0, Pass = 1 }

    public enum TestResultVerdict { FAIL = 0, PASS = 1 }
}
