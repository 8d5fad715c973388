/*
 * Holds eleven integer counters, all zero when constructed except Level5 and Level10, which start
 * at one. SetAll overwrites Level1 through Level9 with a single value.
 */
namespace Counters
{
  internal class CounterState
  {
    public int Level1;
    public int Level2;
    public int Level3;
    public int Level4;
    public int Level5;
    public int Level6;
    public int Level7;
    public int Level8;
    public int Level9;
    public int Level10;
    public int Level11;

    public CounterState()
    {
      this.Level1 = 0;
      this.Level2 = 0;
      this.Level3 = 0;
      this.Level4 = 0;
      this.Level5 = 1;
      this.Level6 = 0;
      this.Level7 = 0;
      this.Level8 = 0;
      this.Level9 = 0;
      this.Level10 = 1;
      this.Level11 = 0;
    }

    public void SetAll(int value)
    {
      // Level10 and Level11 are not assigned here, so they keep whatever values they had.
      this.Level9 = this.Level8 = this.Level7 = this.Level6 = this.Level5 = this.Level4 = this.Level3 = this.Level2 = this.Level1 = value;
    }
  }
}
