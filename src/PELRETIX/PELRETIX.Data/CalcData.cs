using System;
using System.Collections.Generic;

namespace PELRETIX.Data
{
    /// <summary>
    /// Contains all the necessary data for the calculation module
    /// </summary>
    public class CalcData
    {
        
        public List<double> loadOnPoliVertex;
        public List<double> tensionLoadOnAnchor;
        public List<double> ShearLoadX;
        public List<double> ShearLoadY;
        public List<double> ShearOnAnchor;
        public List<double> ShearAngleOnAnchor;
        public double vgsdtot;
        public double alphatot;
        /// <summary>
        /// -1 means no anchor index has been set yet. Check it before using it to index a list.
        /// </summary>
        public int winningAnchorIndex;
        //TENSION//
        public ConcreteConeFailure tensionConcreteConeFailure;
        /// <summary>
        /// Tension results, one object per failure mode. Each holds group or per-anchor lists that
        /// start empty.
        /// </summary>
        public SplittingFailure tensionsplittingFailure;
        public CombinedFailure tensionCombinedFailure;
        public TensionSteelFailure tensionSteelFailure;
        public TensionPulloutFailure tensionPulloutFailure;
        //SHEAR//
        public ConcreteConeFailure shearConcreteConeFailure;
        public CombinedFailure shearCombinedFailure;
        public ShearPryoutFailure shearPryoutFailure;
        /// <summary>
        /// Starts empty. Unlike the other shear modes, edge results are kept as a list of
        /// FailureBody objects.
        /// </summary>
        public List<FailureBody> shearFailBodyList;
        public ShearSteelFailure shearSteelFailure;
        public ShearLeverArmSteelFailure shearLeverSteelFailure;
        //TOTAL//
        public CombinedUtilizationFactors totalCombined;
        

        /// <summary>
        /// Creates every list and sub-object, so a new CalcData has no null members. All numbers
        /// start at 0 and winningAnchorIndex at -1.
        /// </summary>
        public CalcData()
        {
            loadOnPoliVertex = new List<double>();
            tensionLoadOnAnchor = new List<double>();
            ShearLoadX = new List<double>();
            ShearLoadY = new List<double>();
            ShearOnAnchor = new List<double>();
            ShearAngleOnAnchor = new List<double>(); 
            vgsdtot = 0;  
            alphatot = 0;
            winningAnchorIndex = -1;            
            //TENSION//            
            tensionConcreteConeFailure = new ConcreteConeFailure();
            tensionsplittingFailure = new SplittingFailure();
            tensionCombinedFailure = new CombinedFailure();
            tensionSteelFailure = new TensionSteelFailure();
            tensionPulloutFailure = new TensionPulloutFailure();
            //SHEAR//
            shearConcreteConeFailure = new ConcreteConeFailure();
            shearCombinedFailure = new CombinedFailure();
            shearPryoutFailure = new ShearPryoutFailure();
            shearFailBodyList = new List<FailureBody>();
            shearSteelFailure = new ShearSteelFailure();
            shearLeverSteelFailure = new ShearLeverArmSteelFailure();
            //TOTAL//
            totalCombined = new CombinedUtilizationFactors();
        }        
    }
    /// <summary>
    /// Tension concrete cone failure which contains a failure cone for each anchor group
    /// </summary>
    public class ConcreteConeFailure
    {
        public double hdeff; // effective depth
        public double sdcrn; // critical spacing tension
        public double cdcrn; // critical edge disance tension //Double the critical edge distance two sides of a concrete body
        public double a0cn; // individual failure surface value of a single anchor
        public List<ConcreteConeFailureGroup> concreteConeFailureGroup; // calculated values for each anchor group

        public ConcreteConeFailure()
        {
            hdeff = 0;
            sdcrn = 0;
            cdcrn = 0;
            a0cn = 0;
            concreteConeFailureGroup = new List<ConcreteConeFailureGroup>();
        }
    }
    /// <summary>
    /// The fields here are double while TensConFailVal holds decimals, so moving values between
    /// them needs an explicit conversion.
    /// </summary>
    public class ConcreteConeFailureGroup
    {
        public ConcreteConeFailureValues TensConFailVal;
        public double acn; // total surface area between the surface failure of the anchors
        public List<int> anchorId; // list of active anchor ids     
        public double gcdxp; // close edge distance //in positive x direction
        public double gcdxn; // close edge distance //in negative x direction
        public double gcdyp; // close edge distance //in positive y direction
        public double gcdyn; // close edge distance //in negative y direction
        public double enx; // relative loading on the anchor group in x direction
        public double eny; // relative loading on the anchor group in y direction
        public double nsdg; // total tension load on anchor group
        public double vsdg; // total shear load on anchor group
        public double betanccone; // utilization factor tension

        public ConcreteConeFailureGroup()
        {
            TensConFailVal = new ConcreteConeFailureValues();
            acn = 0;
            anchorId = new List<int>();
            gcdxp = 0;
            gcdxn = 0;
            gcdyp = 0;
            gcdyn = 0;
            enx = 0;
            eny = 0;
            nsdg = 0;
            vsdg = 0;
            betanccone = 0;
        }
    }
    /// <summary>
    /// Same shape as ConcreteConeFailure, with a list of SplittingFailureGroup in place of the cone
    /// groups.
    /// </summary>
    public class SplittingFailure
    {
        public double hdeffsp;
        public double sdcrsp;
        public double cdcrsp;
        public double a0cn;
        public List<SplittingFailureGroup> splittingFailureGroup;
        public SplittingFailure()
        {
            hdeffsp = 0;
            sdcrsp = 0;
            cdcrsp = 0;
            a0cn = 0;
            splittingFailureGroup = new List<SplittingFailureGroup>();
        }
    }
    public class SplittingFailureGroup
    {
        public SplittingFailureValues TensSplFailVal;
        public double acn; // total surface area between the surface failure of the anchors
        public List<int> anchorId; //list of active anchor ids     
        public double gcdxp;// close edge distance //in positive x direction
        public double gcdxn;// close edge distance //in negative x direction
        public double gcdyp;// close edge distance //in positive y direction
        public double gcdyn; // close edge distance //in negative y direction
        public double enx; // relative loading on the anchor group in x direction
        public double eny; // relative loading on the anchor group in y direction
        public double nsdg; // total tension load on anchor group
        public double vsdg; // total shear load on anchor group
        public double betansplit; // utilization factor tension

        public SplittingFailureGroup()
        {
            TensSplFailVal = new SplittingFailureValues();
            acn = 0;
            anchorId = new List<int>(); 
            gcdxp = 0;
            gcdxn = 0;
            gcdyp = 0;
            gcdyn = 0;
            enx = 0;
            eny = 0;
            nsdg = 0;
            vsdg = 0;
            betansplit = 0;
        }
    }
    public class CombinedFailure
    {
        public double hdeff; // effective depth
        public double sdcrn; // critical spacing tension
        public double cdcrn; // critical edge disance tension //Double the critical edge distance two sides of a concrete body
        public double a0cn; // individual failure surface value of a single anchor
        public List<CombinedFailureGroup> combinedFailureGroup; // calculated values for each anchor group

        public CombinedFailure()
        {
            hdeff = 0;
            sdcrn = 0;
            cdcrn = 0;
            a0cn = 0;
            combinedFailureGroup = new List<CombinedFailureGroup>();
        }
    }
    public class CombinedFailureGroup
    {
        /// <summary>
        /// Combined groups reuse ConcreteConeFailureValues rather than a type of their own. A field
        /// added there therefore appears in both cone and combined results.
        /// </summary>
        public ConcreteConeFailureValues TensCombFailVal;
        public double acn; // total surface area between the surface failure of the anchors
        public List<int> anchorId; // list of active anchor ids     
        public double gcdxp;  // close edge distance //in positive x direction
        public double gcdxn; // close edge distance //in negative x direction
        public double gcdyp; // close edge distance //in positive y direction
        public double gcdyn;  // close edge distance //in negative y direction
        public double enx; // relative loading on the anchor group in x direction
        public double eny; // relative loading on the anchor group in y direction
        public double nsdg; // total tension load on anchor group
        public double vsdg; // total shear load on anchor group
        public double s; // relative shear distance
        public double betancombined;
        public CombinedFailureGroup()
        {
            TensCombFailVal = new ConcreteConeFailureValues();
            acn = 0;
            anchorId = new List<int>(); 
            gcdxp = 0;
            gcdxn = 0;
            gcdyp = 0;
            gcdyn = 0;
            enx = 0;
            eny = 0;
            nsdg = 0;
            vsdg = 0;
            s = 0;
            betancombined = 0;
        }
    }
    /// <summary>
    /// One shear edge failure body. closeEdge starts as an empty string rather than null, and all
    /// numbers start at 0.
    /// </summary>
    public class FailureBody
    {
        /// <summary>
        /// Holds decimal values while the body's own numbers are double.
        /// </summary>
        public ConcreteEdgeFailureValue shearEdgeFailureVal;
        public string closeEdge;
        public List<int> involvedAnchorId;
        public List<int> anchorId;
        public double c1;
        public double c2;
        public double a0cv;
        public double acv;
        public double vsdg;
        public double alphav;
        public double ev;
        public double betasedge;

        public FailureBody()
        {
            shearEdgeFailureVal = new ConcreteEdgeFailureValue();
            closeEdge = "";
            involvedAnchorId = new List<int>();
            anchorId = new List<int>();
            c1 = 0;
            c2 = 0;
            a0cv = 0;
            acv = 0;
            vsdg = 0;
            alphav = 0; 
            ev = 0; 
            betasedge = 0;
        }
    }
    //STEEL - for each anchor//
    public class ShearSteelFailure
    {
        public List<double> betasSteel; // list of utilization factors corresponding with list of anchor ids 
        public double gammavrks;
        public double vrks;
        public double k51;
        /// <summary>
        /// alphagap and alphaseis start at 0 here, whereas ConcreteEdgeFailureValue and
        /// ConcreteConeFailureValues start them at 1.
        /// </summary>
        public double alphagap;
        public double alphaseis;

        public ShearSteelFailure()
        {
            betasSteel = new List<double>();
            gammavrks = 0;
            vrks = 0;
            k51 = 0;
            alphagap = 0;
            alphaseis = 0;
        }
    }
    public class ShearLeverArmSteelFailure
    {
        public List<double> betasSfla;
        public double gammam0rks;
        /// <summary>
        /// vrksla and vrds are lists while m0rks is a single value. The lists start empty.
        /// </summary>
        public List<double> vrksla;        
        public List<double> vrds; 
        public double m0rks;
        public double alpham;

        public ShearLeverArmSteelFailure()
        {
            betasSfla = new List<double>();
            gammam0rks = 0;
            vrksla = new List<double>();
            vrds = new List<double>();
            m0rks = 0;
            alpham = 0;
        }
    }
    public class TensionSteelFailure
    {
        public List<double> betanSteel;
        public double gammanrks;
        public double nrks;
        public double alphaseis;

        public TensionSteelFailure()
        {
            betanSteel = new List<double>();
            gammanrks = 0;
            nrks = 0;
            alphaseis = 0;
        }
    }

    /// <summary>
    /// All numeric fields start at 0. psic gets 0 as the default value for a double field.
    /// </summary>
    public class TensionPulloutFailure
    {
        public List<double> betanPullout;
        public double gammanrkp;
        public double local_nrkp;
        public double psic;
        public double alphaseis;

        public TensionPulloutFailure()
        {
            betanPullout = new List<double>();
            gammanrkp = 0;
            local_nrkp = 0;
            alphaseis = 0;
        }
    }
    /// <summary>
    /// All values are decimal. alphagap and alphaseis start at 1 and the rest at 0, and calculated
    /// starts false.
    /// </summary>
    public class ConcreteEdgeFailureValue
    {
        public decimal gammavrkc;
        public decimal vrkc;
        public decimal v0rkc;
        public decimal acv;
        public decimal psisv;
        public decimal psihv;
        public decimal psialphav;
        public decimal psiecv;
        public decimal psirev;
        public decimal a0cv;
        /// <summary>
        /// A ushort holds 0 to 65535. It starts at 0.
        /// </summary>
        public ushort scefMaxId;
        public decimal alphaseis;
        public decimal alphagap;
        public bool calculated;

        public ConcreteEdgeFailureValue()
        {
            gammavrkc = 0.0M;
            vrkc =0.0M;
            v0rkc = 0.0M;
            acv = 0.0M;
            psisv = 0.0M;
            psihv = 0.0M;
            psialphav = 0.0M;
            psiecv = 0.0M;
            psirev = 0.0M;
            a0cv = 0.0M;
            scefMaxId = 0;
            calculated = false;
            alphagap = 1.0M;
            alphaseis = 1.0M;
        }
    }
    /// <summary>
    /// contains the values for the Concrete Cone Failure
    /// </summary>
    public class ConcreteConeFailureValues
    {
        public decimal n0rkc;
        public decimal a0cn;
        public decimal acn;
        public decimal psisn;
        public decimal psiucrn;
        public decimal nrkc;
        public decimal psiren;
        public decimal psiecn;
        public decimal psignp;
        public ushort tccfMaxId;
        /// <summary>
        /// The constructor runs after these initializers and sets the same value of 1. For a
        /// different start value, both places must change together.
        /// </summary>
        public decimal alphaseis = 1M;
        public decimal alphagap =1M;

        public ConcreteConeFailureValues()
        {
            n0rkc = 0M;
            a0cn = 0M;
            acn = 0M;
            psisn = 0M;
            psiucrn = 0M;
            psignp = 0M;
            nrkc = 0M;
            psiren = 0M;
            psiecn = 0M;
            tccfMaxId = 0;
            alphagap = 1M;
            alphaseis = 1M;
        }
    }
    /// <summary>
    /// contains the values for the Splitting Failure
    /// </summary>
    public class SplittingFailureValues
    {
        public decimal n0rkc;
        public decimal a0cn;
        public decimal acn;
        public decimal psisn;
        public decimal psiucrn;
        public decimal psihsp;
        public decimal psiren;
        public decimal psiecn;
        public decimal nrksp;
        /// <summary>
        /// A ushort that starts at 0, like tccfMaxId and scefMaxId.
        /// </summary>
        public ushort tspMaxId;

        public SplittingFailureValues()
        {
            n0rkc = 0M;
            a0cn = 0M;
            acn = 0M;
            psisn = 0M;
            psiucrn = 0M;
            psihsp = 0M;
            psiren = 0M;
            psiecn = 0M;
            nrksp = 0M;
            tspMaxId = 0;
        }
    }
    public class ShearPryoutFailure
    {
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        public string origin;
        public List<double> betasPryout;
        public double gammavrkcp;
        public double k3;
        public double nrkc;
        public double nrkpb;
        public double alphagap;
        public double alphaseis;

        public ShearPryoutFailure()
        {
            origin = "";
            betasPryout = new List<double>();
            gammavrkcp = 0;
            k3 = 0;
            nrkc = 0;
            nrkpb = 0;
            alphagap = 0;
            alphaseis = 0;
        }
    }
    /// <summary>
    /// Results gathered over all anchors. The PDF values start at 0 and the lists start empty.
    /// combinedUsedFormula and every winning field start at -1, so -1 means no value has been
    /// chosen.
    /// </summary>
    public class CombinedUtilizationFactors
    {
        //single anchor unity factor - index of anchors correspond with the id's of the anchors
        public double betaTensionSteelMaxPDF; //87.1.1
        public double betaShearSteelMaxPDF; //87.3.1
        public double betaCombinedSteelPDF;
        public double betaTensionMaxPDF; //61.1.1
        public double betaShearMaxPDF; //61.2.1
        public double betaCombinedMaxPDF; //61.3.1
        public int combinedUsedFormula;
        public List<int> AllCombinedUsedFormula;

        public BetaOnAnchors betasOnSingleAnchors;
        public List<double> betaTensionSteelMax; //87.1.1
        public List<double> betaShearSteelMax; //87.3.1
        public List<double> betaCombinedSteel; 
        public List<double> betaTensionMax; //61.1.1
        public List<double> betaShearMax; //61.2.1
        public List<double> betaCombined; 
        public List<double> betaCombinedMax; //61.3.1
        public int winningTensionSteel;
        public int winningTensionPullout;
        public int winningTensionCombined;
        public int winningTensionConcrete;
        public int winningTensionSplitting;
        public int winningShearSteel;
        public int winningShearfla;
        public int winningShearpryout;
        public int winningShearEdge;
        public int winningCombinedSteel;

        public CombinedUtilizationFactors()
        {
            betaTensionSteelMaxPDF = 0; //87.1.1
            betaShearSteelMaxPDF = 0; //87.3.1
            betaCombinedSteelPDF = 0;
            betaTensionMaxPDF = 0; //61.1.1
            betaShearMaxPDF = 0; //61.2.1
            betaCombinedMaxPDF = 0; //61.3.1
            combinedUsedFormula = -1;
            
            betasOnSingleAnchors = new BetaOnAnchors();
            betaTensionSteelMax = new List<double>(); //87.1.1
            betaShearSteelMax = new List<double>(); //87.3.1
            betaCombinedSteel = new List<double>(); 
            betaTensionMax = new List<double>(); //61.1.1
            betaShearMax = new List<double>(); //61.2.1
            betaCombined = new List<double>(); 
            betaCombinedMax = new List<double>(); //61.3.1
            AllCombinedUsedFormula = new List<int>();
            winningTensionSteel = -1;
            winningTensionPullout = -1;
            winningTensionCombined = -1;
            winningTensionConcrete = -1;
            winningTensionSplitting = -1;
            winningShearSteel = -1;
            winningShearfla = -1;
            winningShearpryout = -1;
            winningShearEdge = -1;
            winningCombinedSteel = -1;
        }
    }
    /// <summary>
    /// Nine lists, one per failure mode, each starting empty.
    /// </summary>
    public class BetaOnAnchors
    {
        //unity factors for every anchor
        public List<double> betansteel;
        public List<double> betanpullout;
        public List<double> betancombined;
        public List<double> betanccone;
        public List<double> betansplit;
        public List<double> betassteel;
        public List<double> betassfla;
        public List<double> betaspryout;
        public List<double> betasedge;

        public BetaOnAnchors()
        {
            betansteel = new List<double>();
            betanpullout = new List<double>();
            betancombined = new List<double>();
            betanccone = new List<double>();
            betansplit = new List<double>();
            betassteel = new List<double>();
            betassfla = new List<double>();
            betaspryout = new List<double>();
            betasedge = new List<double>();
        }
    }
}
