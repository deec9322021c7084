/*
 * Rule record holding name, type, logic text and its calculation object.
 */
using EvoAI.Classes.Calcs;

namespace EvoAI.Classes.Rules

{
  public class RuleBase
  {
    public string name;
    public string type;
    public string logic;
    public CalcBase calc;

    public RuleBase()
    {

    }

  }


}
