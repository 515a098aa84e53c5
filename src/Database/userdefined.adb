Using SyroZo version number:= 3.4
For decimals, using periods or commas:= periods
Last update timestamp:= Monday, 14 December 2026 @ 06:00:00
Last update timestamp_m:= 12
Size of database:= 11

================== start userdefined alternate database (adb) ==================
Note units: temperature (T) in celcius; delta enthalpy (dH) in kJ/mol/K; FW in g/mol
1 ; pK:= ; 3.92 ; CdOH(+) ; 1 ; Cd(2+) ; -1 ; OH(-) ; -1 ; dH:= ; 0 ; T:= ; 25 ; ref:= ; log b1 = 3.92 from log *b1 = -10.08 and pKw = 14 (Baes C.F., Mesmer R.E. 1976, The Hydrolysis of Cations, Wiley) ;
2 ; pK:= ; 7.65 ; Cd(OH)2(0) ; 1 ; Cd(2+) ; -1 ; OH(-) ; -2 ; dH:= ; 0 ; T:= ; 25 ; ref:= ; log b2 = 7.65 from log *b2 = -20.35 and pKw = 14 (Baes C.F., Mesmer R.E. 1976, The Hydrolysis of Cations, Wiley) ;
3 ; pK:= ; 8.7 ; Cd(OH)3(-) ; 1 ; Cd(2+) ; -1 ; OH(-) ; -3 ; dH:= ; 0 ; T:= ; 25 ; ref:= ; log b3 = 8.7 from log *b3 = -33.3 and pKw = 14 (Baes C.F., Mesmer R.E. 1976, The Hydrolysis of Cations, Wiley) ;
4 ; pK:= ; 8.65 ; Cd(OH)4(2-) ; 1 ; Cd(2+) ; -1 ; OH(-) ; -4 ; dH:= ; 0 ; T:= ; 25 ; ref:= ; log b4 = 8.65 from log *b4 = -47.35 and pKw = 14 (Baes C.F., Mesmer R.E. 1976, The Hydrolysis of Cations, Wiley) ;
5 ; pKso:= ; 14.35 ; Cd(OH)2(s) ; 1 ; Cd(2+) ; -1 ; OH(-) ; -2 ; dH:= ; 0 ; T:= ; 25 ; FW:= ; 146.43 ; ref:= ; log Ks0 = -14.35 from log *Ks10 = 13.65 and pKw = 14 (Baes C.F., Mesmer R.E. 1976, The Hydrolysis of Cations, Wiley) ;
6 ; pK:= ; 10.33 ; HCO3(-) ; 1 ; CO3(2-) ; -1 ; H(+) ; -1 ; dH:= ; 0 ; T:= ; 25 ; ref:= ; pKa2 of carbonic acid = 10.33 (Stumm W., Morgan J.J. 1996, Aquatic Chemistry, 3rd ed., Wiley) ;
7 ; pK:= ; 16.68 ; CO2(0) ; 1 ; H2O(0) ; 1 ; CO3(2-) ; -1 ; H(+) ; -2 ; dH:= ; 0 ; T:= ; 25 ; ref:= ; pKa1 + pKa2 = 6.35 + 10.33 (Stumm W., Morgan J.J. 1996, Aquatic Chemistry, 3rd ed., Wiley) ;
8 ; pKH:= ; 18.15 ; CO2(g) ; 1 ; H2O(0) ; 1 ; CO3(2-) ; -1 ; H(+) ; -2 ; dH:= ; 0 ; T:= ; 25 ; ref:= ; log KH = -1.47 plus pKa1 + pKa2 = 1.47 + 6.35 + 10.33 (Stumm W., Morgan J.J. 1996, Aquatic Chemistry, 3rd ed., Wiley) ;
9 ; pK:= ; 9.25 ; NH3(0) ; -1 ; NH4(+) ; 1 ; H(+) ; -1 ; dH:= ; 0 ; T:= ; 25 ; ref:= ; pKa of NH4(+) = 9.25 (Stumm W., Morgan J.J. 1996, Aquatic Chemistry, 3rd ed., Wiley) ;
10 ; pKH:= ; 11.01 ; NH3(g) ; -1 ; NH4(+) ; 1 ; H(+) ; -1 ; dH:= ; 0 ; T:= ; 25 ; ref:= ; log KH = 1.76 plus pKa of NH4(+) = 9.25 (Stumm W., Morgan J.J. 1996, Aquatic Chemistry, 3rd ed., Wiley) ;
11 ; pe°:= ; 13.0 ; 16 ; 0 ; Fe(3+) ; 1 ; Fe(2+) ; -1 ; e(-) ; 1 ; dH:= ; 0 ; T:= ; 25 ; coupleName:= ; Fe(3+)/Fe(2+) ; ref:= ; pe° = 13.0 from Eh° = 0.771 V (Stumm W., Morgan J.J. 1996, Aquatic Chemistry, 3rd ed., Wiley) ;
================== end userdefined alternate database (adb) ==================

