// Expert of the EvoAI tests: the terminal stand-in reads its inputs from here.
input double Lots = 0.1;
input int Period = 14;
input string Comment = "evoai";

void OnTick()
{
}
