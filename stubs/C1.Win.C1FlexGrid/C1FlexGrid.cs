// Stand-in for the C1.Win.C1FlexGrid namespace of a commercial grid library, which is not here.
// Seven screens import it but use no type from it, so the namespace alone is enough.
namespace C1.Win.C1FlexGrid { }
