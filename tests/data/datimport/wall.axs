AxisX
1,X1,,0
2,X2,,3.64
AxisZ
1,GL,,0
2,RFL,,2.8
