/*
 * Wraps native memory structures that are addressed by fixed byte offsets, with every pointer cast
 * to a 32-bit uint before the offset is added. Several fetch wrappers sit over row selects: each
 * Open call binds the select to a db handle, and Fetch then advances it, skipping rows and copying
 * columns into caller-owned records. The InitSentinels groups build static chains in which each
 * field is derived from the field set just before it, so every group must run in its numbered
 * order. The other helpers handle growable pointer arrays (begin, end and capacity words), buffer
 * moves, stream-position state and fixed text fields inside instance records.
 */
using System.Runtime.InteropServices;

internal partial class Module1{
/// <summary>
/// If LabinfoDelendaConstruct throws, the finally block runs with constructed still false and releases the slot.
/// </summary>
internal static unsafe void czl(std.ip* _List,NM_MAIN.LabinfoDelenda_s* _Ptr,NM_MAIN.LabinfoDelenda_s* _Move){
NM_MAIN.LabinfoDelenda_s* _Backup= _Ptr;
bool constructed = false;
try{
if(_Ptr != null){
LabinfoDelendaConstruct(_Ptr,_Move);
}
constructed = true;
}finally{
if(!constructed){
delete((void*)_Backup,(void*)_Ptr);
}
}
}
internal static unsafe void czm(std.it* _Al,NM_MAIN.LabinfoDelenda_s* _Ptr){
// Runs cqi on the member at offset 16 without freeing the object; LabinfoDelendaDelete does the
// same first step and then may also free it.
cqi((std.bo*)((uint)_Ptr + 16u),true,(uint)0);
}
internal static unsafe void* LabinfoDelendaDelete(NM_MAIN.LabinfoDelenda_s* __this,uint __flags){
cqi((std.bo*)((uint)__this + 16u),true,(uint)0);
// Bit 1 of __flags chooses whether the memory is freed as well. The pointer is returned either
// way, so callers must not use it after a call with the bit set.
if((__flags & 1u) != 0u){
delete((void*)__this);
}

return (void*)__this;
}
internal static unsafe NM_MAIN.LabinfoDelenda_s* czo(NM_MAIN.LabinfoDelenda_s* _Arg){
return _Arg;
}
internal static unsafe void czp(std.it* _Al,NM_MAIN.LabinfoDelenda_s* _Ptr,NM_MAIN.LabinfoDelenda_s* _Move){
NM_MAIN.LabinfoDelenda_s* _Backup= _Ptr;
bool constructed = false;
try{
if(_Ptr != null){
LabinfoDelendaConstruct(_Ptr,_Move);
}
constructed = true;
}finally{
if(!constructed){
delete((void*)_Backup,(void*)_Ptr);
}
}
}
internal static unsafe void czq(std.it* _Al,NM_MAIN.LabinfoDelenda_s* _Ptr,NM_MAIN.LabinfoDelenda_s* _Move){
NM_MAIN.LabinfoDelenda_s* _Backup= _Ptr;
bool constructed = false;
try{
if(_Ptr != null){
LabinfoDelendaConstruct(_Ptr,_Move);
}
constructed = true;
}finally{
if(!constructed){
delete((void*)_Backup,(void*)_Ptr);
}
}
}
internal static void InitSentinelsH1(){
// Reads dashH, so dashH must be set before this runs; H2, H3 and H4 each read the value written by
// the step before them.
sentinelH1 = dashH + 1E+293;
}
internal static void InitSentinelsH2(){
sentinelH2 = sentinelH1 + 1E+293;
}
internal static void InitSentinelsH3(){
sentinelMinQuantH = sentinelH2 + 1E+293;
}
internal static void InitSentinelsH4(){
quantMinH = sentinelMinQuantH + 1E+293;
}
internal static unsafe NM_QPBASE.PropSpec* PropsetFirstSpec(NM_QPBASE.Propset* __this){
// Loads the pointer stored at offset 8. LotInfoPropset and LabHeadFullPropset instead return the
// address of a Propset embedded in their record.
return (NM_QPBASE.PropSpec*)*(int*)((uint)__this + 8u);
}
internal static unsafe NM_MAIN.SmplSelectHi* SmplSelectHiOpen(NM_MAIN.SmplSelectHi* _this,NM_QPDB_F3.DbQlpfCore* db){
// The select must be opened this way before SmplSelectHiFetch is called.
fss((NM_QPDB_F3.SmplRowsSelect*)_this,fpt(db));
return _this;
}
internal static unsafe void SmplSelectHiClose(NM_MAIN.SmplSelectHi* _this){
fsu((NM_QPDB_F3.SmplRowsSelect*)_this);
}
internal static unsafe int SmplSelectHiFetch(NM_MAIN.SmplSelectHi* _this){
int retval= fsv((NM_QPDB_F3.SmplRowsSelect*)_this);
// A result of -2 or lower ends the fetch at once. Any higher result lets the skip loop below run.
if(retval > -2){
NM_MAIN.SmplSelectHi* pIOSTAT= (NM_MAIN.SmplSelectHi*)((uint)_this + 24u);
// While the byte at offset 24 is non-zero and fsw reports true, the row is passed over and the
// next one fetched. The loop also ends when a fetch returns -2 or lower, and that result is handed
// back.
while(*(byte*)pIOSTAT != 0 && fsw((NM_QPDB_F3.SmplRowsSelect*)_this)){
retval = fsv((NM_QPDB_F3.SmplRowsSelect*)_this);
if(retval <= -2)break;
}
}

return retval;
}
internal static unsafe NM_MAIN.LabnamesFromDB* LabnamesOpen(NM_MAIN.LabnamesFromDB* _this,NM_QPDB_F3.DbQlpfCore* db){
fsx((NM_QPDB_F3.LabRowsSelect*)_this,fpu(db));
return _this;
}
internal static unsafe int LabnamesFetch(NM_MAIN.LabnamesFromDB* _this){
int retval= ftb((NM_QPDB_F3.LabRowsSelect*)_this);
// Only a zero result, which means a row was read, starts the skip loop. Any other code is returned
// unchanged.
if(retval == 0){
NM_MAIN.LabnamesFromDB* pIOSTAT= (NM_MAIN.LabnamesFromDB*)((uint)_this + 16u);
// Skips every row whose ftc value equals the long stored at offset 16. For example, if the stored
// value is 7, rows that give 7 are passed over until another value appears or a fetch returns
// non-zero.
while(ftc((NM_QPDB_F3.LabRowsSelect*)_this) == *(long*)pIOSTAT){
retval = ftb((NM_QPDB_F3.LabRowsSelect*)_this);
if(retval != 0)break;
}
}

return retval;
}
internal static unsafe void NextLabsetRecOpen(NM_MAIN.NextLabsetRecFromDB_base* __this,NM_QPDB_F3.DbQlpfCore* db){
frh((NM_QPDB_F3.LabHeadSelect*)__this,db);
}
internal static unsafe int NextLabsetRecFetch(NM_MAIN.NextLabsetRecFromDB_base* _this,NM_MAIN.LabsetRecInfo* info){
int retval= frj((NM_QPDB_F3.LabHeadSelect*)_this);
// The info record is written only when the fetch returns 0; on any other code it keeps its old
// contents.
if(retval == 0){
long lB;
// The layout written is two longs at offsets 0 and 8, then six ints at offsets 16 to 36, so the
// info block must hold at least 40 bytes.
long taMch = frk((NM_QPDB_F3.LabHeadSelect*)_this);
lB = frl((NM_QPDB_F3.LabHeadSelect*)_this);
*(long*)info = taMch;
*(long*)((uint)info + 8u) = lB;
*(int*)((uint)info + 16u) = frm((NM_QPDB_F3.LabHeadSelect*)_this);
*(int*)((uint)info + 20u) = frn((NM_QPDB_F3.LabHeadSelect*)_this);
*(int*)((uint)info + 24u) = fro((NM_QPDB_F3.LabHeadSelect*)_this);
*(int*)((uint)info + 28u) = frp((NM_QPDB_F3.LabHeadSelect*)_this);
*(int*)((uint)info + 32u) = frq((NM_QPDB_F3.LabHeadSelect*)_this);
*(int*)((uint)info + 36u) = frr((NM_QPDB_F3.LabHeadSelect*)_this);
}

return retval;
}
internal static unsafe int NextLabsetRecSeek(NM_MAIN.NextLabsetRecFromDB* _this,NM_QPDB_F3.KaLabHead* akey){
return fsr((NM_QPDB_F3.LabHeadSelect*)_this,akey,true);
}
internal static unsafe int NextLabsetRecJoinedSeek(NM_MAIN.NextLabsetRecJoinedFromDB* _this,NM_QPDB_F3.KaLabHead* akey){
return fri((NM_QPDB_F3.LabHeadSelect*)_this,akey,true);
}
/// <summary>
/// Fills the same info layout as NextLabsetRecFetch, from an in-memory brief: the key comes from offset 144 and
/// the six ints from the lot and lab field accessors.
/// </summary>
internal static unsafe void LabsetRecInfoFromBrief(NM_MAIN.LabsetRecInfo* info,NM_QPBASE.LabHeadBrief* keyx){
NM_QPDB_F3.KbLabHead* kblh= (NM_QPDB_F3.KbLabHead*)((uint)keyx + 144u);
fsp((NM_QPDB_F3.KbLabHead*)info,kblh);
*(int*)((uint)info + 16u) = fsj((NM_QPDB_F3.LotSrFlds*)keyx);
*(int*)((uint)info + 20u) = fsk((NM_QPDB_F3.LotSrFlds*)keyx);
*(int*)((uint)info + 24u) = fsl((NM_QPDB_F3.LotSrFlds*)keyx);
*(int*)((uint)info + 28u) = fso((NM_QPDB_F3.LabSrFlds*)keyx);
*(int*)((uint)info + 32u) = fsm((NM_QPDB_F3.LotSrFlds*)keyx);
*(int*)((uint)info + 36u) = fsn((NM_QPDB_F3.LotSrFlds*)keyx);
}
internal static unsafe std.bo* cxk(std.bo* __this,std.bo* _Right){
// The guard skips the copy when an object is assigned to itself, and the same pointer is returned
// in both cases.
if(__this != _Right){
cqg(__this,_Right,(uint)0,(uint)0xFFFFFFFF);
}

return __this;
}
internal static unsafe std.bo* cqg(std.bo* __this,std.bo* _Right){
// Forwards to the four-argument cqg, passing 0 and 0xFFFFFFFF as the two extra arguments.
return cqg(__this,_Right,(uint)0,(uint)0xFFFFFFFF);
}
internal static unsafe void dak(std.dg* _Dummy,std.dh* _Back){
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool dao(std.dh* _Left,std.dh* _Right){
return false;
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool dau(std.dh* _Left,std.dh* _Right){
return true;
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool dav(std.df* __formal,std.df* __unnamed001){
return true;
}
internal static void InitSentinelsI1(){
sentinelI1 = dashI + 1E+293;
}
internal static void InitSentinelsI2(){
sentinelI2 = sentinelI1 + 1E+293;
}
internal static void InitSentinelsI3(){
sentinelMinQuantI = sentinelI2 + 1E+293;
}
internal static void InitSentinelsI4(){
quantMinI = sentinelMinQuantI + 1E+293;
}
internal static unsafe int dba(NM_QPBASE.PropSpec* __this){
return *(int*)((uint)__this + 84u);
}
internal static unsafe NM_QPBASE.Propset* LotInfoPropset(NM_QPBASE.LotInfo* _this){
return (NM_QPBASE.Propset*)((uint)_this + 180u);
}
internal static unsafe NM_QPBASE.Propset* LabHeadFullPropset(NM_QPBASE.LabHeadFull* _this){
return (NM_QPBASE.Propset*)((uint)_this + 236u);
}
internal static unsafe int STRrecsetCount(NM_MAIN.STRrecset_base* _this){
// Subtraction binds tighter than the shift, so this is (end - begin) / 4, the number of 4-byte
// pointers. For example, begin 0x1000 and end 0x1010 give 4.
return *(int*)((uint)_this + 8u + 4u) - *(int*)((uint)_this + 8u) >> 2;
}
/// <summary>
/// Sets the three ints to 0, -1 and 0.
/// </summary>
internal static unsafe NM_MAIN.STRrec_base* STRrecInit(NM_MAIN.STRrec_base* _this){
*(int*)_this = 0;
*(int*)((uint)_this + 4u) = -1;
*(int*)((uint)_this + 8u) = 0;
return _this;
}
internal static unsafe std.jd* dbk(std.jd* _this){
*(int*)_this = 0;
*(int*)((uint)_this + 4u) = 0;
*(int*)((uint)_this + 8u) = 0;
return _this;
}
internal static unsafe void dbl(std.jd* __this){
dbo(__this);
}
internal static unsafe uint dbm(std.jd* _this){
// Count of 4-byte entries between the begin word at offset 0 and the end word at offset 4.
return (uint)(*(int*)((uint)_this + 4u) - *(int*)_this >> 2);
}
internal static unsafe NM_MAIN.STRrec_base** dbn(std.jd* _this,uint _Pos){
// Element address is base + _Pos * 4. No bounds check is made, so _Pos must be below the count
// from dbm.
return (NM_MAIN.STRrec_base**)((int)(_Pos * 4u) + *(int*)_this);
}
internal static unsafe void dbo(std.jd* __this){
// A zero begin word means nothing was allocated, so there is nothing to free.
if(*(int*)__this != 0){
// After the buffer is freed, all three words are zeroed so that a second call finds begin zero and
// does nothing.
frc((std._Container_base0*)__this);
delete((void*)*(int*)__this);
*(int*)__this = 0;
*(int*)((uint)__this + 4u) = 0;
*(int*)((uint)__this + 8u) = 0;
}
}
internal static unsafe std.ji* dbp(std.ji* _this){
return _this;
}
internal static unsafe std.je* dbq(std.je* _this,std.ji* _Al){
*(int*)_this = 0;
*(int*)((uint)_this + 4u) = 0;
*(int*)((uint)_this + 8u) = 0;
return _this;
}
internal static unsafe void dbr(std.jd* __this,NM_MAIN.STRrec_base** _First,NM_MAIN.STRrec_base** _Last){
}
internal static unsafe std.jf* dbs(std.je* __formal,std.jf* _Result){
return _Result;
}
internal static unsafe void dbt(std.jf* _Al,NM_MAIN.STRrec_base** _Ptr,uint _Count){
delete((void*)_Ptr);
}
internal static unsafe std.jq* dbu(std.jq* _this){
*(int*)_this = 0;
*(int*)((uint)_this + 4u) = 0;
*(int*)((uint)_this + 8u) = 0;
return _this;
}
internal static unsafe void dbv(std.ji* __formal,NM_MAIN.STRrec_base** _Ptr,uint __unnamed001){
delete((void*)_Ptr);
}
internal static unsafe std.jf* dbw(std.jf* _this){
return _this;
}
internal static unsafe void dca(NM_MAIN.STRrec_base** _First,NM_MAIN.STRrec_base** _Last,std.jf* _Al){
}
internal static unsafe std._Scalar_ptr_iterator_tag dcg(NM_MAIN.STRrec_base** _First,NM_MAIN.STRrec_base** _Last){
std._Scalar_ptr_iterator_tag s = default(std._Scalar_ptr_iterator_tag);
return s;
}
internal static unsafe void dca(NM_MAIN.STRrec_base** _First,NM_MAIN.STRrec_base** _Last,std.jf* _Al,std._Scalar_ptr_iterator_tag __unnamed003){
}
internal static void InitSentinelsJ1(){
sentinelJ1 = dashJ + 1E+293;
}
internal static void InitSentinelsJ2(){
sentinelJ2 = sentinelJ1 + 1E+293;
}
internal static void InitSentinelsJ3(){
sentinelMinQuantJ = sentinelJ2 + 1E+293;
}
internal static void InitSentinelsJ4(){
quantMinJ = sentinelMinQuantJ + 1E+293;
}
internal static unsafe void dcn(NM_MAIN.Cinstanceinfo* _this,std.bo* sc){
// Assigns sc into the member at offset 1152; dco does the same for offset 1176. Both go through
// cxk, so self-assignment is skipped.
cxk((std.bo*)((uint)_this + 1152u),sc);
}
internal static unsafe void dco(NM_MAIN.Cinstanceinfo* _this,std.bo* sc){
cxk((std.bo*)((uint)_this + 1176u),sc);
}
internal static unsafe uint GetEnvironmentVariable(sbyte* lpName,sbyte* lpBuffer,uint nSize){
// The A-suffixed Win32 function takes and returns ANSI strings, which matches the sbyte pointers
// here.
return GetEnvironmentVariableA(lpName,lpBuffer,nSize);
}
internal static unsafe int CreateDirectory(sbyte* lpPathName,_SECURITY_ATTRIBUTES* lpSecurityAttributes){
return CreateDirectoryA(lpPathName,lpSecurityAttributes);
}
internal static unsafe int CopyFile(sbyte* lpExistingFileName,sbyte* lpNewFileName,int bFailIfExists){
return CopyFileA(lpExistingFileName,lpNewFileName,bFailIfExists);
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool dcy(sbyte* _Left,sbyte* _Right){
// Compares only the single character each pointer addresses.
return *_Left == *_Right;
}
internal static unsafe sbyte dcz(int* _Meta){
return (sbyte)*_Meta;
}
internal static unsafe int dda(sbyte* _Ch){
// Casting through byte first keeps a character such as 0xFF as 255 rather than -1, so it cannot be
// confused with the -1 end value from ddd.
return (byte)*_Ch;
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool ddb(int* _Left,int* _Right){
return *_Left == *_Right;
}
internal static unsafe int ddc(int* _Meta){
int retval= *_Meta;
int result;
// Maps -1 to 0 and passes any other value through unchanged.
if(retval == -1){
result = 0;
}else{
result = retval;
}
return result;
}
internal static int ddd(){
return -1;
}
internal static void InitSentinelsK1(){
sentinelK1 = dashK + 1E+293;
}
internal static void InitSentinelsK2(){
sentinelK2 = sentinelK1 + 1E+293;
}
internal static void InitSentinelsK3(){
sentinelMinQuantK = sentinelK2 + 1E+293;
}
internal static void InitSentinelsK4(){
quantMinK = sentinelMinQuantK + 1E+293;
}
internal static unsafe sbyte* ddi(){
return cmv;
}
internal static unsafe sbyte* ddj(){
return cmu;
}
internal static unsafe sbyte* InstanceInfoExeDir(NM_QPBASE.CqInstanceInfo* _this){
// The exe-dir holder is embedded at offset 265; dfj reads its flag at that same address.
return ftg((NM_LQUT_EC.HoldsExeDir*)((uint)_this + 265u));
}
internal static unsafe void ddp(std.kk* __this){
// The member at offset 80 is passed first to ddt and then to fti.
std.kk* @is= (std.kk*)((uint)__this + 80u);
ddt(@is);
fti((std.ct*)@is);
}
internal static unsafe std.bo* gba(std.bo* _this,std.bo* _Right){
*(int*)((uint)_this + 16u) = 0;
*(int*)((uint)_this + 20u) = 0;
// Offsets 16 and 20 are zeroed first so cqi sees zero in both; ded then moves _Right's contents
// in.
cqi(_this,false,(uint)0);
ded(_this,_Right);
return _this;
}
internal static unsafe std.bo* ddq(std.bo* _this,std.bo* _Right){
return ddr(_this,_Right,(uint)0,(uint)0xFFFFFFFF);
}
internal static unsafe std.bo* ddq(std.bo* _this,sbyte* _Ptr){
sbyte* _Ptr2;
uint length;
// An empty string gets length 0 without scanning.
if(*_Ptr == 0){
length = (uint)0;
}else{
_Ptr2 = _Ptr;
// Advances until the terminating zero. For "abc" the loop stops 3 bytes past the start, so length
// is 3 and the zero itself is not counted.
do{
_Ptr2 = (sbyte*)((uint)_Ptr2 + 1u);
}while(*_Ptr2 != 0);
length = (uint)(_Ptr2 - _Ptr);
}
return ddr(_this,_Ptr,length);
}
internal static unsafe std.bo* ddr(std.bo* _this,std.bo* _Right){
return ddr(_this,_Right,(uint)0,(uint)0xFFFFFFFF);
}
internal static unsafe std.bo* ddr(std.bo* _this,sbyte* _Ptr){
sbyte* _Ptr2;
uint length;
if(*_Ptr == 0){
length = (uint)0;
}else{
_Ptr2 = _Ptr;
do{
_Ptr2 = (sbyte*)((uint)_Ptr2 + 1u);
}while(*_Ptr2 != 0);
length = (uint)(_Ptr2 - _Ptr);
}
return ddr(_this,_Ptr,length);
}
internal static unsafe int ddx(std.kl* _this,int _Meta){
// A character can only be put back when the current pointer is non-null and lies strictly after
// the buffer start returned by ftn.
if(fto((std.cl*)_this) != null && (uint)fto((std.cl*)_this) > (uint)ftn((std.cl*)_this)){
// A -1 argument skips the match check, so it is accepted whatever byte came before.
if(_Meta != -1){
sbyte* _Pnext = (sbyte*)((uint)fto((std.cl*)_this) - 1u);
// If bit 2 at offset 60 is set, the put-back character must equal the byte just before the current
// position; otherwise the call fails with -1.
if((sbyte)_Meta != *_Pnext && (*(int*)((uint)_this + 60u) & 2) != 0){
return -1;
}
}
// After fts(-1), the byte at fto is overwritten with _Meta unless _Meta is -1.
fts((std.cl*)_this,-1);
if(_Meta != -1){
*fto((std.cl*)_this) = (sbyte)_Meta;
}
int result;
// Success never returns -1: a -1 argument comes back as 0, and any other value comes back as
// itself.
if(_Meta == -1){
result = 0;
}else{
result = _Meta;
}
return result;
}
// Reached when there is no earlier position to step back to.
return -1;
}
internal static unsafe int ddy(std.kl* _this){
// A null current pointer returns -1 at once.
if(fto((std.cl*)_this) == null){
return -1;
}
// While the current pointer is below ftr, the byte there is returned through byte, so values 128
// to 255 stay positive and never look like -1.
if((uint)fto((std.cl*)_this) < (uint)ftr((std.cl*)_this)){
return (byte)*fto((std.cl*)_this);
}
// Extension past ftr is tried only when bit 4 at offset 60 is clear and ftq is non-null.
if((*(int*)((uint)_this + 60u) & 4) == 0 && ftq((std.cl*)_this) != null){
// Extension happens if ftq is beyond the current position or the int at offset 56 is beyond it.
// The saved value at 56 is first raised to at least ftq.
if((uint)ftq((std.cl*)_this) > (uint)fto((std.cl*)_this) || !((uint)*(int*)((uint)_this + 56u) <= (uint)fto((std.cl*)_this))){
if((uint)*(int*)((uint)_this + 56u) < (uint)ftq((std.cl*)_this)){
*(int*)((uint)_this + 56u) = (int)ftq((std.cl*)_this);
}
// Resets the three pointers to start, current and the saved limit at offset 56, so the byte at the
// current position becomes readable.
ftt((std.cl*)_this,ftn((std.cl*)_this),fto((std.cl*)_this),(sbyte*)*(int*)((uint)_this + 56u));
return (byte)*fto((std.cl*)_this);
}
}
// -1 is returned when there is no buffer, or when no more data can be made readable.
return -1;
}
internal static unsafe void ded(std.bo* _this,std.bo* _Right){
// When the int at offset 20 of _Right is below 16, the bytes are copied inline: the length at
// offset 16 plus one, so the terminating zero is included. For example, length 5 copies 6 bytes.
if((uint)*(int*)((uint)_Right + 20u) < 16u){
uint count = (uint)(*(int*)((uint)_Right + 16u) + 1);
if(count != 0u){
memmove((void*)_this,(void*)_Right,count);
}
}else{
// Otherwise only the first word is taken over, and _Right's first word is cleared so the two
// objects do not share it.
sbyte** _Backup= (sbyte**)_this;
bool constructed = false;
try{
if(_this != null){
*(int*)_this = *(int*)_Right;
}
constructed = true;
}finally{
if(!constructed){
delete((void*)_Backup,(void*)_this);
}
}
*(int*)_Right = 0;
}
*(int*)((uint)_this + 16u) = *(int*)((uint)_Right + 16u);
*(int*)((uint)_this + 20u) = *(int*)((uint)_Right + 20u);
// After the length and capacity words are copied, cqi resets _Right.
cqi(_Right,false,(uint)0);
}
internal static unsafe void deh(std.kl* _this){
// Bit 1 at offset 60 decides whether the buffer starting at ftn is freed here; that bit is cleared
// at the end.
if((*(int*)((uint)_this + 60u) & 1) != 0){
if(ftq((std.cl*)_this) != null){
ftu((std.cl*)_this);
}else{
ftr((std.cl*)_this);
}
ftn((std.cl*)_this);
delete((void*)ftn((std.cl*)_this));
}
// The pointer sets are nulled and offset 56 is zeroed whether or not anything was freed.
ftt((std.cl*)_this,null,null,null);
ftw((std.cl*)_this,null,null);
*(int*)((uint)_this + 56u) = 0;
*(int*)((uint)_this + 60u) = *(int*)((uint)_this + 60u) & -2;
}
internal static unsafe std.da* dei(std.da* _this,long _Off){
*(long*)_this = _Off;
*(long*)((uint)_this + 8u) = 0L;
*(int*)((uint)_this + 16u) = 0;
return _this;
}
internal static unsafe long dej(std.da* _this){
// Returns the sum of the longs at offsets 0 and 8. After dei(100) this gives 100, because dei
// zeroes the second long.
return *(long*)((uint)_this + 8u) + *(long*)_this;
}
internal static unsafe std.bo* cqe(std.bo* _this,sbyte* _Ptr,uint _Count){
*(int*)((uint)_this + 16u) = 0;
*(int*)((uint)_this + 20u) = 0;
// As in gba, the fields at 16 and 20 are zeroed before cqi, and cqg then copies _Count bytes from
// _Ptr.
cqi(_this,false,(uint)0);
cqg(_this,_Ptr,_Count);
return _this;
}
internal static unsafe int del(std.kl* _this,int _Mode){
int state = 0;
int initial;
// Mode bit 1 starts from 0 and its absence starts from 4. Clear bit 2 adds 2, bit 8 adds 8 and bit
// 4 adds 16. For example, _Mode 1 gives 2, _Mode 2 gives 4 and _Mode 4 gives 4|2|16 = 22.
if((_Mode & 1) != 0){
initial = state;
}else{
initial = 4;
}
state = initial;
if((_Mode & 2) == 0){
state = state | 2;
}
if((_Mode & 8) != 0){
state = state | 8;
}
if((_Mode & 4) != 0){
state = state | 16;
}
return state;
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool deo(std.cb.sentry* _this){
// True when the byte at offset 4 is non-zero.
return *(byte*)((uint)_this + 4u) != 0;
}
internal static unsafe std.bo* dew(std.bo* _Arg){
return _Arg;
}
internal static void InitSentinelsL1(){
sentinelL1 = dashL + 1E+293;
}
internal static void InitSentinelsL2(){
sentinelL2 = sentinelL1 + 1E+293;
}
internal static void InitSentinelsL3(){
sentinelMinQuantL = sentinelL2 + 1E+293;
}
internal static void InitSentinelsL4(){
quantMinL = sentinelMinQuantL + 1E+293;
}
internal static unsafe void dfh(NM_QPBASE.PropdefsList_F3* __this){
fve(__this);
}
internal static unsafe sbyte* dfi(NM_QPBASE.CqInstanceInfo* _this){
return (sbyte*)*(int*)_this;
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool dfj(NM_QPBASE.CqInstanceInfo* _this){
return fuq((NM_LQUT_EC.HoldsExeDir*)((uint)_this + 265u));
}
internal static unsafe sbyte* dfk(NM_QPBASE.CqInstanceInfo* _this,uint rqlen){
// The buffer embedded at offset 624 is passed rqlen, and its result is returned as is.
return fsi((NM_LQUT_EC.CuStrBuffer*)((uint)_this + 624u),rqlen);
}
internal static unsafe NM_QPBASE.CqInistore* CqInistoreConstruct(NM_QPBASE.CqInistore* _this){
fuw((NM_LQUT_EC.CuInistore*)_this);
return _this;
}
internal static unsafe void CqInistoreDestroy(NM_QPBASE.CqInistore* __this){
fux((NM_LQUT_EC.CuInistore*)__this);
}
internal static unsafe int dfx(NM_MAIN.Cinstanceinfo* _this){
// Always returns 0, whatever fuy does.
fuy((NM_LQUT_EC.CuInistore*)((uint)_this + 640u));
return 0;
}
internal static unsafe std.kz* dfy(std.kz* _this){
*(int*)_this = 0;
*(int*)((uint)_this + 4u) = 0;
*(int*)((uint)_this + 8u) = 0;
return _this;
}
internal static unsafe void dfz(std.kz* __this){
dga(__this);
}
internal static unsafe void dga(std.kz* __this){
// Same release sequence as dbo: free only when begin is set, then zero begin, end and capacity so
// a repeat call does nothing.
if(*(int*)__this != 0){
frc((std._Container_base0*)__this);
delete((void*)*(int*)__this);
*(int*)__this = 0;
*(int*)((uint)__this + 4u) = 0;
*(int*)((uint)__this + 8u) = 0;
}
}
internal static unsafe std.lb* dgb(std.lb* _this){
return _this;
}
internal static unsafe std.lc* dgc(std.lc* _this,std.lb* _Al){
*(int*)_this = 0;
*(int*)((uint)_this + 4u) = 0;
*(int*)((uint)_this + 8u) = 0;
return _this;
}
internal static unsafe void dgd(std.kz* __this,std.bo** _First,std.bo** _Last){
}
internal static unsafe std.ld* dge(std.lc* __formal,std.ld* _Result){
return _Result;
}
internal static unsafe void dgf(std.ld* _Al,std.bo** _Ptr,uint _Count){
delete((void*)_Ptr);
}
internal static unsafe std.lg* dgg(std.lg* _this){
*(int*)_this = 0;
*(int*)((uint)_this + 4u) = 0;
*(int*)((uint)_this + 8u) = 0;
return _this;
}
internal static unsafe void dgh(std.lb* __formal,std.bo** _Ptr,uint __unnamed001){
delete((void*)_Ptr);
}
internal static unsafe std.ld* dgi(std.ld* _this){
return _this;
}
internal static unsafe void dgm(std.bo** _First,std.bo** _Last,std.ld* _Al){
}
internal static unsafe std._Scalar_ptr_iterator_tag dgs(std.bo** _First,std.bo** _Last){
std._Scalar_ptr_iterator_tag s = default(std._Scalar_ptr_iterator_tag);
return s;
}
internal static unsafe void dgm(std.bo** _First,std.bo** _Last,std.ld* _Al,std._Scalar_ptr_iterator_tag __unnamed003){
}
internal static void InitSentinelsM1(){
sentinelM1 = dashM + 1E+293;
}
internal static void InitSentinelsM2(){
sentinelM2 = sentinelM1 + 1E+293;
}
internal static void InitSentinelsM3(){
sentinelMinQuantM = sentinelM2 + 1E+293;
}
internal static void InitSentinelsM4(){
quantMinM = sentinelMinQuantM + 1E+293;
}
internal static unsafe sbyte* dgx(){
return cmz;
}
internal static unsafe void HeaderblockSetText(NM_QPBASE.Cheaderblock* _this,sbyte* sz){
// szncpy takes the source first and the destination second; at most 127 is passed as the limit.
szncpy(sz,(sbyte*)_this,(uint)127);
}
internal static unsafe sbyte* HeaderblockText(NM_QPBASE.Cheaderblock* _this){
return (sbyte*)_this;
}
internal static unsafe sbyte* InstanceName(NM_MAIN.Cinstanceinfo* _this){
// The name is stored inline at offset 1021, right after the one-byte flag at 1020 that
// InstanceNameFlag reads.
return (sbyte*)((uint)_this + 1021u);
}
internal static unsafe void InstanceSetName(NM_MAIN.Cinstanceinfo* _this,sbyte* sz){
szncpy(sz,(sbyte*)((uint)_this + 1021u),(uint)127);
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool InstanceNameFlag(NM_MAIN.Cinstanceinfo* _this){
return *(byte*)((uint)_this + 1020u) != 0;
}
internal static unsafe void InstanceSetNameFlag(NM_MAIN.Cinstanceinfo* _this,[MarshalAs(UnmanagedType.U1)] bool sb){
*(bool*)((uint)_this + 1020u) = sb;
}
internal static unsafe void* dhl(std.bo* __this,uint __flags){
cqi(__this,true,(uint)0);
if((__flags & 1u) != 0u){
delete((void*)__this);
}

return (void*)__this;
}
internal static unsafe void InstanceReleaseTask(NM_MAIN.Cinstanceinfo* _this){
// A non-zero value at offset 964 is a task to release; zeroing it after cwc means a second call
// does not pass the same value again.
uint task = (uint)*(int*)((uint)_this + 964u);
if(task != 0u){
cwc(task);
*(int*)((uint)_this + 964u) = 0;
}
}
internal static unsafe void dhp(NM_MAIN.Cinstanceinfo* _this,sbyte* szmsg){
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool dhq(std.bo* _this){
// True when the int at offset 16 is zero.
return *(int*)((uint)_this + 16u) == 0;
}
internal static unsafe uint dhr(std.kz* _this){
return (uint)(*(int*)((uint)_this + 4u) - *(int*)_this >> 2);
}
internal static unsafe void dht(std.kz* __this,std.bo** _Val){
uint _Mysize = (uint)*(int*)((uint)__this + 4u);
// Tests whether _Val points inside the array's own [begin, end) range.
if((uint)_Val < _Mysize && (uint)*(int*)__this <= (uint)_Val){
// The position is saved as an index because dhv may move the storage, which would leave _Val
// pointing at the old block.
int _Off= (int)_Val - *(int*)__this >> 2;
// The array is full when end equals the capacity word at offset 8; dhv is then asked for room for
// one more.
if((int)_Mysize == *(int*)((uint)__this + 8u)){
dhv(__this,1u);
}
// The source is rebuilt from the saved index against the possibly new base. For example, begin
// 0x1000 and _Val 0x1008 give index 2, which reads from 0x2008 if the storage moves to 0x2000.
std.bo** _Ptr = (std.bo**)(_Off * 4 + *(int*)__this);
std.bo** _Dest = (std.bo**)*(int*)((uint)__this + 4u);
std.bo** _Backup= _Dest;
bool constructed = false;
try{
if(_Dest != null){
*(int*)_Dest = *(int*)_Ptr;
}
constructed = true;
}finally{
if(!constructed){
delete((void*)_Backup,(void*)_Dest);
}
}
*(int*)((uint)__this + 4u) = *(int*)((uint)__this + 4u) + 4;
}else{
// For a value held outside the array, growing first is harmless because _Val stays valid.
if((int)_Mysize == *(int*)((uint)__this + 8u)){
dhv(__this,1u);
}
std.bo** _Dest = (std.bo**)*(int*)((uint)__this + 4u);
if(_Dest != null){
*(int*)_Dest = *(int*)_Val;
}
*(int*)((uint)__this + 4u) = *(int*)((uint)__this + 4u) + 4;
}
}
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool dhu(std.kz* _this,std.bo** _Ptr){
// Same inside-the-array test that dht uses to decide whether the value must be found again after
// growth.
return (uint)_Ptr < (uint)*(int*)((uint)_this + 4u) && (uint)*(int*)_this <= (uint)_Ptr;
}
internal static unsafe void dhx(std.kz* _this,std.bo** _First,std.bo** _Last){
}
internal static unsafe uint dhy(std.kz* _this){
// Unused slots, computed as (capacity word - end word) / 4.
return (uint)(*(int*)((uint)_this + 8u) - *(int*)((uint)_this + 4u) >> 2);
}
internal static unsafe uint dhz(std.kz* _this){
// 1073741823 × 4 = 4294967292 still fits in a uint, so this is the largest count whose byte size
// survives the shift by 2 in die and dig.
return 1073741823u;
}
internal static unsafe uint dia(std.kz* _this,uint _Count){
uint capacity = (uint)(*(int*)((uint)_this + 8u) - *(int*)_this >> 2);
// Growth adds half the current capacity. For example, capacity 10 becomes 15, and capacity 0 or 1
// gains nothing.
uint half = capacity >> 1;
uint grown;
// If adding half would pass the limit, grown is set to 0 and the requested _Count is used instead.
if(1073741823u - half < capacity){
grown = 0u;
}else{
grown = half + capacity;
}
uint result;
// The larger of the grown size and _Count is returned. With capacity 10, a request of 12 gives 15
// and a request of 20 gives 20.
if(grown >= _Count){
result = grown;
}else{
result = _Count;
}
return result;
}
internal static unsafe uint did(std.kz* _this){
return (uint)(*(int*)((uint)_this + 8u) - *(int*)_this >> 2);
}
internal static unsafe std.bo** die(std.ld* __unnamed000,uint _Count){
void* _Ptr= null;
// A zero count returns null without allocating.
if(_Count != 0u){
// Counts above the limit call fpl and return null before the shift can overflow; a failed @new
// takes the same path.
if(1073741823u < _Count){
fpl();
return null;
}
// The byte size is _Count × 4, one slot per pointer.
_Ptr = @new(_Count << 2);
if(_Ptr == null){
fpl();
return null;
}
}
return (std.bo**)_Ptr;
}
internal static unsafe uint dif(std.ld* __unnamed000){
return 1073741823u;
}
internal static unsafe std.bo** dig(std.lb* __unnamed000,uint _Count){
void* _Ptr= null;
if(_Count != 0u){
if(1073741823u < _Count){
fpl();
return null;
}
_Ptr = @new(_Count << 2);
if(_Ptr == null){
fpl();
return null;
}
}
return (std.bo**)_Ptr;
}
internal static unsafe uint dih(std.lb* _Al){
return 1073741823u;
}
internal static unsafe uint dii(std.lb* __unnamed000){
return 1073741823u;
}
internal static unsafe std.bo** dim(std.bo** _Val){
return _Val;
}
internal static unsafe void din(std.ld* _Al,std.bo** _Ptr,std.bo** _Val){
std.bo** _Backup= _Ptr;
bool constructed = false;
try{
if(_Ptr != null){
*(int*)_Ptr = *(int*)_Val;
}
constructed = true;
}finally{
if(!constructed){
delete((void*)_Backup,(void*)_Ptr);
}
}
}
internal static unsafe void dio(std.ld* _Al,std.bo** _Ptr,std.bo** _Val){
// Unlike din, this writes directly with no backup or cleanup; a null destination is skipped.
if(_Ptr != null){
*(int*)_Ptr = *(int*)_Val;
}
}
}
